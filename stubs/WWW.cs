// Stand-in for the Unity 4 engine (not the real thing): downloads. file:// URLs are read from disk,
// every other URL from the folder WWW_ROOT by host and path; nothing leaves this machine. Movies and
// clips take their size and length from the Ogg Theora / Vorbis (or WAV) headers of the bytes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class WWW
    {
        readonly string address;
        byte[] data;
        float done;
        string failure;
        MovieTexture movieTexture;
        AudioClip clip;

        public WWW(string url)
        {
            address = url;
            Engine.Print("WWW " + url);
            Engine.downloads.Add(this);
        }

        public float progress { get { return done; } }
        public bool isDone { get { return done >= 1 || failure != null; } }
        public string error { get { return failure; } }

        /// <summary>Where a URL is read from: file:// on disk, anything else under WWW_ROOT/host/path.</summary>
        public static string LocalPath(string url)
        {
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri)) return url;
            if (uri.IsFile) return uri.LocalPath;
            string root = Environment.GetEnvironmentVariable("WWW_ROOT") ?? "www";
            return Path.Combine(root, uri.Host, Uri.UnescapeDataString(uri.AbsolutePath).TrimStart('/'));
        }

        /// <summary>Host: the whole download at once, as for an asset the engine loads with the scene.</summary>
        public WWW Load()
        {
            while (!isDone) Advance();
            return this;
        }

        // Half the bytes arrive each frame; a missing file fails on the first.
        internal void Advance()
        {
            if (isDone) { Engine.downloads.Remove(this); return; }
            string path = LocalPath(address);
            if (!File.Exists(path))
            {
                failure = "404 Not Found";
                Engine.Print("WWW error " + address + ": " + failure);
                return;
            }
            done = Math.Min(1, done + 0.5f);
            if (done < 1) return;
            data = File.ReadAllBytes(path);
            if (movieTexture != null) FillMovie();
            if (clip != null) Media.Fill(clip, data);
        }

        string FileName { get { return Path.GetFileNameWithoutExtension(LocalPath(address)); } }

        public MovieTexture movie
        {
            get
            {
                if (movieTexture == null) { movieTexture = new MovieTexture { name = FileName }; if (isDone && failure == null) FillMovie(); }
                return movieTexture;
            }
        }

        public AudioClip audioClip
        {
            get
            {
                if (clip == null) { clip = new AudioClip { name = FileName }; if (isDone && failure == null) Media.Fill(clip, data); }
                return clip;
            }
        }

        void FillMovie()
        {
            Media.Movie(data, movieTexture);
            movieTexture.audioClip = new AudioClip { name = FileName };
            Media.Fill(movieTexture.audioClip, data);
            movieTexture.ready = true;
        }

        // A PNG's size comes from its header; other pictures are blank 8x8 ones.
        public Texture2D texture
        {
            get
            {
                if (!isDone || failure != null) return new Texture2D(8, 8) { name = FileName };
                bool png = data.Length > 24 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G';
                return png ? new Texture2D(BE(16), BE(20)) { name = FileName } : new Texture2D(8, 8) { name = FileName };
            }
        }
        int BE(int at) { return data[at] << 24 | data[at + 1] << 16 | data[at + 2] << 8 | data[at + 3]; }
    }

    // Reads the few header fields the engine needs from Ogg (Theora, Vorbis) and WAV bytes.
    static class Media
    {
        class Stream { public string codec; public byte[] header; public long lastGranule; }

        static Dictionary<uint, Stream> Pages(byte[] b)
        {
            Dictionary<uint, Stream> streams = new Dictionary<uint, Stream>();
            int pos = 0;
            while (pos + 27 <= b.Length && Encoding.ASCII.GetString(b, pos, 4) == "OggS")
            {
                long granule = BitConverter.ToInt64(b, pos + 6);
                uint serial = BitConverter.ToUInt32(b, pos + 14);
                int segments = b[pos + 26], body = 0;
                for (int i = 0; i < segments; i++) body += b[pos + 27 + i];
                int start = pos + 27 + segments;
                Stream s;
                if (!streams.TryGetValue(serial, out s))
                {
                    s = new Stream { header = new byte[Math.Min(body, b.Length - start)] };
                    Array.Copy(b, start, s.header, 0, s.header.Length);
                    if (s.header.Length > 7 && s.header[0] == 0x80 && Encoding.ASCII.GetString(s.header, 1, 6) == "theora") s.codec = "theora";
                    if (s.header.Length > 7 && s.header[0] == 0x01 && Encoding.ASCII.GetString(s.header, 1, 6) == "vorbis") s.codec = "vorbis";
                    streams[serial] = s;
                }
                if (granule >= 0) s.lastGranule = granule;
                pos = start + body;
            }
            return streams;
        }

        static int BE(byte[] b, int at, int n) { int v = 0; for (int i = 0; i < n; i++) v = v << 8 | b[at + i]; return v; }

        internal static void Movie(byte[] b, MovieTexture m)
        {
            foreach (Stream s in Pages(b).Values)
            {
                if (s.codec != "theora" || s.header.Length < 42) continue;
                m.width = BE(s.header, 14, 3);
                m.height = BE(s.header, 17, 3);
                double fps = (double)BE(s.header, 22, 4) / BE(s.header, 26, 4);
                int shift = (BE(s.header, 40, 2) >> 5) & 31;
                long frames = (s.lastGranule >> shift) + (s.lastGranule & ((1L << shift) - 1));
                m.duration = (float)(frames / fps);
            }
        }

        // The clip's length from a WAV header or the Vorbis stream of an Ogg file; ready once filled.
        internal static void Fill(AudioClip clip, byte[] b)
        {
            clip.isReadyToPlay = true;
            if (b.Length > 44 && Encoding.ASCII.GetString(b, 0, 4) == "RIFF" && Encoding.ASCII.GetString(b, 8, 4) == "WAVE")
            {
                int byteRate = 0, pos = 12;
                while (pos + 8 <= b.Length)
                {
                    string id = Encoding.ASCII.GetString(b, pos, 4);
                    int size = BitConverter.ToInt32(b, pos + 4);
                    if (id == "fmt ") byteRate = BitConverter.ToInt32(b, pos + 16);
                    if (id == "data" && byteRate > 0) { clip.length = (float)size / byteRate; return; }
                    pos += 8 + size;
                }
                return;
            }
            foreach (Stream s in Pages(b).Values)
                if (s.codec == "vorbis" && s.header.Length >= 16) clip.length = (float)s.lastGranule / BitConverter.ToInt32(s.header, 12);
        }
    }
}
