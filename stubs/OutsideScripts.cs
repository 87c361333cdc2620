// Stand-ins (not the real things) for scripts from outside the project that src/ uses and that can't
// be had here: the third-person character scripts of a networked player and two camera image
// effects. Each holds only what src/ reads or sets.
using UnityEngine;

/// <summary>Stand-in for the third-person character controller: Jump lifts the character until its
/// CharacterController lands again.</summary>
public class ThirdPersonController : MonoBehaviour
{
    bool jumping;
    float verticalSpeed;

    public bool IsJumping() { return jumping; }

    void Update()
    {
        CharacterController controller = GetComponent<CharacterController>();
        if (!jumping && Input.GetButtonDown("Jump")) { jumping = true; verticalSpeed = 8; }
        if (!jumping || controller == null) return;
        verticalSpeed += Physics.gravity.y * Time.deltaTime;
        if ((controller.Move(Vector3.up * verticalSpeed * Time.deltaTime) & CollisionFlags.CollidedBelow) != 0) jumping = false;
    }
}

/// <summary>Stand-in for the character animation script: nothing but enabled.</summary>
public class ThirdPersonSimpleAnimation : MonoBehaviour { }

/// <summary>Stand-in for the interpolating network transform: nothing but enabled.</summary>
public class NetworkInterpolatedTransform : MonoBehaviour { }

/// <summary>Stand-in for the screen-space ambient occlusion image effect: its settings only.</summary>
public class SSAOEffect : MonoBehaviour
{
    public float m_Radius = 0.4f;
    public float m_OcclusionIntensity = 1.5f;
}

/// <summary>Stand-in for the bloom image effect: its settings only (bloomThreshhold is spelled so).</summary>
public class BloomAndLensFlares : MonoBehaviour
{
    public float bloomIntensity = 1;
    public float bloomThreshhold = 0.5f;
}
