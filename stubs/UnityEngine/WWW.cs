// Stand-in for Unity's WWW download, Texture2D and Sprite: file:// and http(s):// addresses are
// fetched for real when the WWW is made; a texture keeps the bytes it came from.
using System;
using System.IO;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity's WWW, which downloads in the background, this one blocks in its constructor
    /// until the bytes are read, putting any failure in error.
    /// </summary>
    public sealed class WWW : IDisposable
    {
        private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        private byte[] bytes;

        public WWW(string url)
        {
            try
            {
                if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
                {
                    bytes = File.ReadAllBytes(url.Substring("file://".Length));
                }
                else if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                {
                    bytes = client.GetByteArrayAsync(url).GetAwaiter().GetResult();
                }
                else
                {
                    error = "Unsupported URL: " + url;
                }
            }
            catch (Exception e)
            {
                error = e.Message;
            }
        }

        /// <summary>Null when the fetch succeeded.</summary>
        public string error { get; }

        public string text
        {
            get { return bytes == null ? "" : Encoding.UTF8.GetString(bytes); }
        }

        public Texture2D texture
        {
            get { return bytes == null ? null : new Texture2D(bytes); }
        }

        public void Dispose()
        {
            bytes = null;
        }
    }

    public sealed class Texture2D : Object
    {
        private readonly byte[] data;

        /// <summary>Width and height are read from a PNG header; other data gives 0 by 0.</summary>
        internal Texture2D(byte[] data)
        {
            this.data = data;
            if (data.Length >= 24 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
            {
                width = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
                height = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
            }
        }

        public int width { get; }

        public int height { get; }

        /// <summary>
        /// Returns the fetched bytes unchanged, since nothing is decoded, so a non-PNG source gives
        /// back its own format.
        /// </summary>
        public byte[] EncodeToPNG()
        {
            return data;
        }
    }

    public sealed class Sprite : Object
    {
        public Texture2D texture { get; private set; }

        public Rect rect { get; private set; }

        public Vector2 pivot { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture, rect = rect, pivot = pivot };
        }
    }
}
