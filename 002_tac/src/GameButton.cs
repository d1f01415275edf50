using FarseerGames.FarseerPhysics;
using FarseerGames.FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using FarseerGames.FarseerPhysics.Collisions;
using FarseerGames.FarseerPhysics.Factories;

namespace tac
{
    /// <summary>
    /// Creates a button with a physics generated polygon
    /// </summary>
    public class GameButton
    {
        uint[] data;
        PhysicsSimulator physics;
        ContentManager content;
        Texture2D button;
        Vertices vertices, verticesZoomedOut;
        Vector2 textureOrigin, position, originalScale, zoomScale;
        Geom geom;
        Body buttonBody;

        public Vector2 Position
        {
            get { return position; }
        }
        public FarseerGames.FarseerPhysics.Dynamics.Body ButtonBody
        {
            get { return buttonBody; }
        }
        private byte alpha = 255;
        public byte Alpha
        {
            // Write-only. It is used as the alpha of the draw colour.
            set { alpha = value; }
        }
        /// <summary>
        /// Constructs a Gamebutton
        /// </summary>
        /// <param name="physics">PhysicsSimulator</param>
        /// <param name="graphics">GraphicsDeviceManager</param>
        /// <param name="content">ContentManager</param>
        /// <param name="position">Position of the button</param>
        /// <param name="scale">Scale of the texture</param>
        /// <param name="file">Name not directory path of texture file</param>
        public GameButton(PhysicsSimulator physics, GraphicsDeviceManager graphics, ContentManager content,
            Vector2 position, Vector2 scale, string file)
        {
            this.content = content;
            this.position = position;
            this.physics = physics;
            this.originalScale = scale;

            // file is joined to "Graphics/", so it must be a bare asset name.
            button = content.Load<Texture2D>("Graphics/" + file);

            // One uint per pixel. The polygon outline is traced from this pixel data.
            data = new uint[button.Width * button.Height];

            button.GetData(data);

            vertices = Vertices.CreatePolygon(data, button.Width, button.Height);

            // Both vertex sets first get the texture scale, then a zoom factor: 50/30 (about 1.67)
            // for zoomed in and 50/17 (about 2.94) for zoomed out.
            vertices.Scale(ref originalScale);


            //scaled twice because screenScale.y > screenScale.x, so Window can only scale y up more with the automtic scaling
            zoomScale = new Vector2(50f / 30f, 50f / 30f);
            vertices.Scale(ref zoomScale);//vertices of zoomScale

            zoomScale = new Vector2(50f / 17f, 50f / 17f);
            // Traced again from the pixels because vertices has already been scaled in place.
            verticesZoomedOut = Vertices.CreatePolygon(data, button.Width, button.Height);
            verticesZoomedOut.Scale(ref originalScale);
            verticesZoomedOut.Scale(ref zoomScale);//vertices for zoomed out

            textureOrigin = vertices.GetCentroid();

            buttonBody = BodyFactory.Instance.CreatePolygonBody(physics, vertices, 1);
            buttonBody.Position = position;
            // The body is static and its geom has collision disabled, so the shape takes part in
            // no collisions.
            buttonBody.IsStatic = true;

            geom = GeomFactory.Instance.CreatePolygonGeom(physics, buttonBody, vertices, 0);
            geom.CollisionEnabled = false;
        }
        /// <summary>
        /// Updates a button with the new texture
        /// </summary>
        public void UpdateTexture(string newFile)
        {
            button = content.Load<Texture2D>("Graphics/" + newFile);
        }
        /// <summary>
        /// Updates the scale of the button depending on a boolean given
        /// if true it fits a zoomed out camera, if false it fits a zoomed in camera.
        /// </summary>
        public void UpdateButtonSize(Camera2D camera, bool zoomOut)
        {
            Vertices ver;
            if (zoomOut)
                ver = verticesZoomedOut;
            else
                ver = vertices;


            // The old geom and body are disposed before the replacements are built from the chosen
            // vertex set. Position and the static flag must be set again on the new body.
            geom.Dispose();
            buttonBody.Dispose();
            buttonBody = BodyFactory.Instance.CreatePolygonBody(physics, ver, 1);
            buttonBody.Position = position;
            buttonBody.IsStatic = true;

            geom = GeomFactory.Instance.CreatePolygonGeom(physics, buttonBody, ver, 0);
            geom.CollisionEnabled = false;
        }
        /// <summary>
        /// Draws a button given the position of the camera.
        /// relative to the camera
        /// also adjusts position depending on zoom
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Vector2 cameraPosition, float zoom)
        {
            // Screen offset divided by zoom, plus the camera position. For example, position (200,
            // 100) at zoom 2 with camera (50, 0) gives (150, 50).
            buttonBody.Position = new Vector2(cameraPosition.X + position.X/zoom, cameraPosition.Y + position.Y/zoom);
            // Drawn from the top-left corner, with the texture scale shrunk by the same 1/zoom.
            spriteBatch.Draw(button, buttonBody.Position, null,
                new Color(Color.White, alpha), 0f, new Vector2(0,0),
                originalScale*1/zoom, SpriteEffects.None, 0);
        }
    }
}
