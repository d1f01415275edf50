// Stand-in for Farseer's demo drawing code (not served by any registry): plain brushes written
// from the calls that 002_tac makes.
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace DemoBaseXNA.DrawingSystem
{
    /// <summary>
    /// A filled rectangle texture with a one-pixel border.
    /// </summary>
    public class RectangleBrush
    {
        readonly int width, height;
        readonly Color color, borderColor;
        Texture2D texture;

        public RectangleBrush(int width, int height, Color color, Color borderColor)
        {
            this.width = width;
            this.height = height;
            this.color = color;
            this.borderColor = borderColor;
        }

        public Texture2D Texture { get { return texture; } }

        public void Load(GraphicsDevice graphicsDevice)
        {
            if (texture != null)
                return;
            texture = Brush.Make(graphicsDevice, width, height, (x, y) =>
                x == 0 || y == 0 || x == width - 1 || y == height - 1 ? borderColor : color);
        }
    }

    /// <summary>
    /// A filled disc texture with a one-pixel rim; Load makes it again only when Color changed.
    /// </summary>
    public class CircleBrush
    {
        readonly int radius;
        readonly Color borderColor;
        Color loadedColor;
        Texture2D texture;

        public CircleBrush(int radius, Color color, Color borderColor)
        {
            this.radius = radius;
            this.borderColor = borderColor;
            Color = color;
        }

        public Color Color { get; set; }

        public Texture2D Texture { get { return texture; } }

        public void Load(GraphicsDevice graphicsDevice)
        {
            if (texture != null && loadedColor == Color)
                return;
            if (texture != null)
                texture.Dispose();

            loadedColor = Color;
            int size = radius * 2;
            texture = Brush.Make(graphicsDevice, size, size, (x, y) =>
            {
                float distance = Vector2.Distance(new Vector2(x + 0.5f, y + 0.5f), new Vector2(radius));
                return distance > radius ? Color.Transparent : distance > radius - 1 ? borderColor : loadedColor;
            });
        }
    }

    static class Brush
    {
        public static Texture2D Make(GraphicsDevice graphicsDevice, int width, int height, System.Func<int, int, Color> colorAt)
        {
            Color[] pixels = new Color[width * height];
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    pixels[y * width + x] = colorAt(x, y);

            Texture2D texture = new Texture2D(graphicsDevice, width, height);
            texture.SetData(pixels);
            return texture;
        }
    }
}
