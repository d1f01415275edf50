/*
 * Builds a level from an XML file and draws it. Load streams the file and collects each terrain
 * piece's texture, scale and foreground flag into parallel lists. At the end of each Texture
 * element it turns that texture's pixels into a static Farseer polygon body that plays a sound
 * when a projectile hits it. PlayerOne and PlayerTwo end tags add a home tree at the last position
 * read. Draw paints the background over the camera view, then each terrain piece with its optional
 * foreground, then every player's trees.
 */
using System;
using System.Collections.Generic;
using FarseerGames.FarseerPhysics;
using FarseerGames.FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerGames.FarseerPhysics.Factories;
using FarseerGames.FarseerPhysics.Collisions;
using System.Xml;

namespace tac
{
    class Level
    {

        /// <summary>
        /// Level Constructor
        /// </summary>
        /// <param name="level">Input XML file containing level information</param>
        /// <param name="camera">The cameara</param>
        /// <param name="players">The list of Players in the level</param>
        public Level(Game1 game, String level, Camera2D camera, List<Player> players)
        {
            this.game = game;
            this.levelCamera = camera;
            this.players = players;
            this.treeHealthFont = game.Content.Load<SpriteFont>("Fonts/instructionFont");

            // Load the level file
            Load(System.IO.Path.Combine("Content", "LevelXMLFiles", level));
        }

        /// <summary>
        /// Loads and parses a level text file
        /// </summary>
        /// <param name="filename">The input text file containing the level information</param>
        public void Load(string filename)
        {
            XmlTextReader reader = new XmlTextReader(filename);
            // With no resolver, DTDs or external entities that the file refers to are not fetched.
            reader.XmlResolver = null;

            // numTextures counts completed Texture blocks and is the index into every per-texture
            // list. x and y keep the most recent XPosition and YPosition for the next Texture,
            // PlayerOne or PlayerTwo end tag.
            numTextures = 0;
            int x = 0;
            int y = 0;

            // Each ReadElementContentAs call leaves the reader on the node after that element's
            // end tag, and the later checks then test that node in the same pass. When elements
            // have no whitespace between them, a directly following sibling is handled now only if
            // its check comes later in this loop. Otherwise the next Read steps into it and its
            // value is not read.
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "Background")
                {
                    string backgroundImageName = reader.ReadElementContentAsString();

                    backgroundImage = game.Content.Load<Texture2D>("Graphics/" + backgroundImageName);
                }

                #region Reads in the X,Y coordinate
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "XPosition")
                {
                    x = reader.ReadElementContentAsInt();
                }

                if (reader.NodeType == XmlNodeType.Element && reader.Name == "YPosition")
                {
                    y = reader.ReadElementContentAsInt();
                }
                #endregion

                #region Reads in the X,Y Scale
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "XScale")
                {
                    // Scales are appended in file order, so the nth XScale and YScale belong to
                    // the nth Texture block. A block missing either one shifts every later
                    // pairing.
                    xScale.Add(reader.ReadElementContentAsFloat());
                }

                if (reader.NodeType == XmlNodeType.Element && reader.Name == "YScale")
                {
                    yScale.Add(reader.ReadElementContentAsFloat());
                }
                #endregion 

                #region Loads the Texture
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "TextureFile")
                {
                    // Both the texture and its content path are kept, because Draw appends "Full"
                    // to the path to load the foreground image.
                    string textureName = reader.ReadElementContentAsString();

                    //Grabs the .XNBs the fromt the Content Folders
                    polygonTexture.Add(
                        game.Content.Load<Texture2D>("Graphics/" + textureName));

                    //Stores Texture path for foreground importing
                    texture.Add("Graphics/" + textureName);
                }

                if (reader.NodeType == XmlNodeType.Element && reader.Name == "ForegroundFile")
                {
                    foregroundBool.Add(reader.ReadElementContentAsBoolean());
                }
                #endregion 

                #region Initializes FARSEER
                if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "Texture")
                {
                    // All entries for this block must already be present. A Texture end tag that
                    // comes before its XScale, YScale or TextureFile makes these indexes run past
                    // the list ends and throws.
                    Vector2 scale = new Vector2(xScale[numTextures], yScale[numTextures]);

                    // One uint per pixel; a 200 by 100 texture gives 20,000 entries, which GetData
                    // fills with the texture's pixel data.
                    data = new uint[polygonTexture[numTextures].Width *
                                    polygonTexture[numTextures].Height];

                    polygonTexture[numTextures].GetData(data);

                    // Farseer traces a polygon outline from the pixel data. Scaling it by the same
                    // xScale and yScale that Draw uses keeps the collision shape aligned with the
                    // drawn image.
                    vertices = Vertices.CreatePolygon(data,
                                 polygonTexture[numTextures].Width,
                                                             polygonTexture[numTextures].Height);
                    vertices.Scale(ref scale);

                    textureOrigin = vertices.GetCentroid();

                    textureBody.Add(BodyFactory.Instance.CreatePolygonBody(game.PhysicsSim,
                        vertices, 1)); //Mass

                    // Placed at the last XPosition and YPosition read, and made static so the
                    // simulation does not move it.
                    textureBody[numTextures].Position = new Vector2(x, y);
                    textureBody[numTextures].IsStatic = true;
                    textureBody[numTextures].RotationalDragCoefficient = 15000;

                    Geom geom = GeomFactory.Instance.CreatePolygonGeom(game.PhysicsSim, textureBody[numTextures],
                                                                                vertices, 0);
                    // Terrain is in the level category and only collides with projectiles, so its
                    // callback runs only for them.
                    geom.CollisionCategories = Game1.CatLevelCollision;
                    geom.CollidesWith = Game1.CatProjectileCollision;
                    // event handler for player collision
                    geom.OnCollision = OnCollision;

                    numTextures += 1;

                    //Reset for next texture
                    vertices = null;
                }
                #endregion

                #region Sets up trees
                // Only the end tag triggers the tree, so the tree stands at whatever XPosition and
                // YPosition were read before it. It faces up along (0, -1) and is skipped if the
                // player list is too short.
                if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "PlayerOne")
                {
                    if (players.Count >= 1)
                    {
                        players[0].Trees.Add(new Tree(game, new Vector2(x, y), new Vector2(0, -1), players[0], Constants.HOME_TREE_TIER, Constants.HOME_TREE_INITIAL_ENERGY, Constants.HOME_TREE_INITIAL_HEALTH, Constants.HOME_TREE_TRUNK_HEIGHT));
                    }
                }
                if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "PlayerTwo")
                {
                    if (players.Count >= 2)
                    {
                        players[1].Trees.Add(new Tree(game, new Vector2(x, y), new Vector2(0, -1), players[1], Constants.HOME_TREE_TIER, Constants.HOME_TREE_INITIAL_ENERGY, Constants.HOME_TREE_INITIAL_HEALTH, Constants.HOME_TREE_TRUNK_HEIGHT));
                    }
                }
                #endregion
            }
            reader.Close();
        }

        /// <summary>
        /// Event handler for when geoms collide, called by geoms' OnCollision function
        /// </summary>
        private bool OnCollision(Geom g1, Geom g2, ContactList contactList)
        {
            SoundEngine.Instance.SetCategoryVolume("Hit", g2.Body.LinearVelocity);
            SoundEngine.Instance.PlayClip("thud");

            // Returning true lets Farseer resolve the contact, so the projectile collides with the
            // terrain instead of passing through it.
            return true;
        }
        /// <summary>
        /// Draw the level's background, foreground, and trees with their health
        /// </summary>
        /// <param name="spriteBatch">The spriteBatch param from game1.cs</param>
        /// <param name="camera">The current camera</param>
        public void Draw(SpriteBatch spriteBatch, Camera2D camera)
        {
            // World position of the screen's top-left corner. The rectangle starts one unit
            // further up and left and its size is divided by zoom, so at zoom .5 it spans 2074 by
            // 1758 world units and still covers the view.
            Vector2 location = camera.ToWorldLocation(new Vector2(0, 0));
            Rectangle rect = new Rectangle(
                (int)location.X - 1,
                (int)location.Y - 1,
                (int)(1037 / camera.Zoom),
                (int)(879 / camera.Zoom)
                ); //width & height of camera

            // Draw the background
            spriteBatch.Draw(backgroundImage, rect, null, Color.White, 0, 
                new Vector2(0, 0), SpriteEffects.None, 1);

            // Each polygon is drawn at its body position, with its top-left corner as origin and
            // the same per-texture scale used for its collision shape.
            for (int i = 0; i <= numTextures - 1; i++)
            {
                // Draw the polygon
                spriteBatch.Draw(polygonTexture[i], textureBody[i].Position, null, Color.White, 0,
                    new Vector2(0, 0), new Vector2(xScale[i], yScale[i]), SpriteEffects.None, 1);

                // Draw foreground
                if (foregroundBool[i])
                {
                    // This load runs on every draw, but ContentManager caches assets by name, so
                    // after the first call it returns the texture already loaded.
                    Texture2D fullImage =
                        game.Content.Load<Texture2D>(texture[i] + "Full");

                    spriteBatch.Draw(fullImage, textureBody[i].Position, null, Color.White, 0,
                        new Vector2(0, 0), new Vector2(xScale[i], yScale[i]), SpriteEffects.None, 1);

                   
                }
            }
            foreach(Player player in players)
            {
                foreach(Tree tree in player.Trees)
                {
                    //Draw the trees
                    tree.Draw(spriteBatch, treeHealthFont, camera);
                }
            }

        }

        private Game1 game;
        private Camera2D levelCamera;
        private List<Player> players;
        private uint[] data;
        private List<Texture2D> polygonTexture = new List<Texture2D>();
        private Vector2 textureOrigin;
        private int numTextures;

        // Farseer Physics variables
        private Vertices vertices;
        private List<string> texture = new List<string>();
        /// <summary>
        /// textureBody, polygonTexture, texture, foregroundBool, xScale and yScale are parallel
        /// lists: index i in each refers to the same terrain piece.
        /// </summary>
        private List<Body> textureBody = new List<Body>();
        private List<bool> foregroundBool = new List<bool>();

        // Scale variables
        private List<Vector2> vertex = new List<Vector2>();
        private List<float> xScale = new List<float>();
        private List<float> yScale = new List<float>();

        // Background image
        private Texture2D backgroundImage;
        private SpriteFont treeHealthFont;
    }
}
