using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerGames.FarseerPhysics.Dynamics;
using FarseerGames.FarseerPhysics.Factories;
using FarseerGames.FarseerPhysics.Interfaces;
using DemoBaseXNA;
using DemoBaseXNA.DrawingSystem;
using FarseerGames.FarseerPhysics;
using FarseerGames.FarseerPhysics.Collisions;

/*------------------------------------------------
 * Fruit.cs
 * 
 * This is the fruit class which is used to 
 * store a bullet in the game and also the seeds
 * that sprout new trees. 
 * 
 ------------------------------------------------*/
namespace tac
{
    /// <summary>
    /// A launched fruit or seed. It stays static and non-colliding until MakeCollidable, and it
    /// counts hits until it is squashed on the 51st.
    /// </summary>
    public class Fruit
    {
        Game1 game;

        /// <summary>
        /// These are pointers to the global physics simulator, 
        /// and the global graphics we are using
        /// </summary>
        private PhysicsSimulator physics;
        private GraphicsDeviceManager graphics;

        /// <summary>
        /// Variables used to create the fruits
        /// </summary>
        private CircleBrush fruit;
        private byte red;
        private byte green;
        private byte blue;
        private Color borderColor;
        /// <summary>
        /// Snapshot of the owner's full colour that fading never changes, so squashed fruit keeps
        /// the undimmed colour.
        /// </summary>
        private Color playerColor;
        private Vector2 squashedPosition;
        private float squashedRotation;
        private bool isASeed;
        private bool drawSquashedFruit;


        /// <summary>
        /// Hooks for the physics engine
        /// </summary>
        private Body fruitBody;
        private Player fruitOwner;
        private Geom fruitGeom;
        private int fruitHitCount;

        /// <summary>
        /// Textures that are used by all fruits
        /// </summary>
        private static Texture2D fruitTexture, seedTexture, squashedTexture;

        /// <summary>
        /// Accessor function
        /// IsASeed tells us if this particular object is a real fruit or a seed
        /// </summary>
        public bool IsASeed
        {
            get
            {
                return isASeed;
            }
        }

        public bool DrawSquashedFruit
        {
            set { drawSquashedFruit = value; }
        }

        /// <summary>
        /// Accessor Functions
        /// </summary>
        public Body FruitBody
        {
            get { return fruitBody; }
        }
        public Geom FruitGeom
        {
            get { return fruitGeom; }
        }
        public int FruitHitCount
        {
            get { return fruitHitCount; }
            set { fruitHitCount = value; }
        }

        /// <summary>
        /// Sums contact normals over every hit of this fruit and is never cleared here.
        /// </summary>
        Vector2 normal = Vector2.Zero;

        /// <summary>
        /// Constructor for Fruit
        /// </summary>
        /// <param name="game"> The game that owns the content</param>
        /// <param name="physics"> Pointer to the simulator</param>
        /// <param name="graphics"> Pointer to the graphics card </param>
        /// <param name="firePoint"> Where to draw the fruit (currently the tower)</param>
        /// <param name="owner"> Which player owns the tower sending out the fruit (1 or 2)</param>
        /// <param name="type"> Which type is the object (fruit or seed)</param>
        public Fruit(Game1 game, PhysicsSimulator physics, GraphicsDeviceManager graphics, 
            Vector2 firePoint, Player owner, bool type)
        {
            // ContentManager caches assets by name, so repeated loads return the same shared
            // textures.
            fruitTexture = game.Content.Load<Texture2D>("Graphics/Fruit");
            seedTexture = game.Content.Load<Texture2D>("Graphics/Seed");
            squashedTexture = game.Content.Load<Texture2D>("Graphics/fruitSquashed");

            // Must run before the brush is built, because the brush reads red, green, blue and
            // borderColor.
            ResetColor(owner);

            this.physics = physics;
            this.graphics = graphics;
            this.isASeed = type;
            this.game = game;
            fruit = new CircleBrush(Constants.FRUIT_RADIUS, new Color(red, green, blue), borderColor);

            fruit.Load(graphics.GraphicsDevice);

            //Create Hooks into the Physics Engine
            fruitBody = BodyFactory.Instance.CreateCircleBody(physics, Constants.FRUIT_RADIUS, Constants.FRUIT_MASS);

            // Fire the object from the place we say
            fruitBody.Position = firePoint;
            
            // Make the body static so it doesn't fly out yet.
            fruitBody.IsStatic = true;
            // With no categories, the geom neither hits nor is hit until MakeCollidable assigns
            // some.
            fruitGeom = GeomFactory.Instance.CreateCircleGeom(physics, fruitBody, Constants.FRUIT_RADIUS, 20);
            fruitGeom.CollisionCategories = CollisionCategory.None;
            fruitGeom.CollidesWith = CollisionCategory.None;

            // The restitution is basically the bounce coefficient, lower makes it not bounce at all.
            fruitGeom.RestitutionCoefficient = Constants.FRUIT_BOUNCE_COEFF;

            // Set the owner pointer and sprite to the right type
            fruitOwner = owner;
        }

        /// <summary>
        /// Releases the physics engine pointers when the scene is released
        /// </summary>
        public void Dispose()
        {
            fruitGeom.Dispose();
            fruitBody.Dispose();
        }

        /// <summary>
        /// Returns the player that owns this fruit
        /// </summary>
        public Player BelongsTo()
        {
            return fruitOwner;
        }

        /// <summary>
        /// OnCollison for when a bullet hits stuff
        /// See Physics Pages for more info.
        /// </summary>
        /// <param name="g1"></param>
        /// <param name="g2"></param>
        /// <param name="contactList"></param>
        /// <returns></returns>
        bool OnCollision(Geom g1, Geom g2, ContactList contactList)
        {
            // If we get hit too much, it getst squashed and needs it's
            // restituion regenerated.
            if (FruitHitCount > Constants.FRUIT_MAX_HIT_COUNT)
            {
                // After the 51st hit, the fruit stops fading, counting and sprouting, but it still
                // returns true, so the contact is still resolved.
                return true;
            }

            // Make the fruit a little less visible each time it hits on a tree.
            red = Convert.ToByte((red - (red * 0.1)));
            // Each channel loses 10%, rounded to nearest: 255 becomes 230 and 140 becomes 126. A
            // channel at 4 stays there, because 3.6 rounds back to 4, and 0 stays 0, so the byte
            // never underflows.
            green = Convert.ToByte((green - (green * 0.1)));
            blue = Convert.ToByte((blue - (blue * 0.1)));

            // Make it less bouncy each time it hits.
            fruitHitCount++;
            fruitGeom.RestitutionCoefficient -= Constants.FRUIT_BOUNCE_REDUCT;
            if (fruitGeom.RestitutionCoefficient < 0)
            {
                fruitGeom.RestitutionCoefficient = 0;
            }

            // Needed to find out where on the tree the sucker hit. I 
            // sum up all the collision points later
            foreach (Contact c in contactList)
            {
                // The summed normals show which side of the surface was struck.
                normal += c.Normal;
            }

            // This runs exactly once, on the hit that takes the count from 50 to 51, because every
            // later call returns early.
            if (fruitHitCount > Constants.FRUIT_MAX_HIT_COUNT)
            {
                normal.Normalize();
                Vector2 up = new Vector2(0, -1);
                Vector2 right = new Vector2(1, 0);

                normal.Normalize();

                float dotUp = Vector2.Dot(up, normal);
                float dotRight = Vector2.Dot(right, normal);

                // Find out where on the tree we hit so we can start a vine.
                float rot = (float)Math.Acos(dotUp);
                // Acos only gives 0..π from straight up (screen y points down), so the right
                // component supplies the sign. A normal of (1,0) gives π/2, (-1,0) gives -π/2 and
                // (0,-1) gives 0.
                if (dotRight < 0)
                    rot *= -1;

                squashedPosition = normal;
                squashedRotation = rot;
            }

            // Check for Sprout Collision and call parent tower function
            // The owner checks to see if it is really alone to start
            // growing a tree.
            // This is because the positions are on the local fruit function
            // so it would be kinda hard to check against other trees.
            if ((g2.CollisionCategories & Game1.CatLevelCollision) != 0)           
                if(this.isASeed)
                {
                    // The tree receives the summed normal, which is unit length only if the squash
                    // step already ran.
                    fruitOwner.Trees.Add(new Tree(game, g1.Body.Position, normal, 
                        fruitOwner, Tree.TierTypes.SPROUT, 0, Constants.TREE_SPROUT_INITIAL_HEALTH, 0));
                        // Forcing the count past 50 and clearing the categories makes a sprouted
                        // seed ignore all later collisions.
                        fruitHitCount = 51;
                        fruitGeom.CollisionCategories = CollisionCategory.None;
                }
            return true;
        }

        /// <summary>
        /// Sometimes we need a fruit to hit something before we know it 
        /// has collision (esp. Trees. Call this function to have a fruit 
        /// generate extra hitpoints and exhibit collidable behavior.
        /// </summary>
        public void MakeCollidable()
        {
            // The fruit is a projectile and hits trees and the level; only level contacts let seeds
            // sprout. Hit counting starts only once this handler is attached.
            fruitGeom.CollidesWith = (Game1.CatTreeCollision | Game1.CatLevelCollision);
            fruitGeom.CollisionCategories = (Game1.CatProjectileCollision);
            fruitGeom.OnCollision = new CollisionEventHandler(OnCollision);
        }

        /// <summary>
        /// Resets colors based on fruit ownership
        /// </summary>
        /// <param name="owner"></param>
        public void ResetColor(Player owner)
        {
            // Player 1 gets orange with a red border; every other ID gets green.
            if (owner.ID == 1)
            {

                red = 255;
                green = 140;
                blue = 0;
                borderColor = Color.Red;
                playerColor = new Color(red, green, blue);
            }
            else
            {
                red = 0;
                green = 140;
                blue = 0;
                borderColor = Color.DarkGreen;
                playerColor = new Color(red, green, blue);
            }
        }

        /// <summary>
        /// Draws a Fruit via a spritebatch
        /// </summary>
        /// <param name="spriteBatch"></param>
        /// <param name="graphics"></param>
        /// <param name="position"></param>
        public void Draw(SpriteBatch spriteBatch, 
                        GraphicsDeviceManager graphics,
                        Vector2 position)
        {
            // The faded colour is rebuilt from the current channels on every draw.
            Color colorPlayer = new Color(red, green, blue);
            fruit.Color = colorPlayer;
            fruit.Load(graphics.GraphicsDevice);
            Texture2D fruitSprite;

            // Seeds are a different graphic than normal fruits
            if (isASeed)
            {
                // Seeds are drawn untinted, so the hit fading never shows on them.
                colorPlayer = Color.White;
                fruitSprite = seedTexture;
            }
            else
            {
                fruitSprite = fruitTexture;
            }

            if (drawSquashedFruit  && !isASeed )
            {
                // The squashed sprite pivots on its top centre at 1.5× scale, turned by the
                // rotation from the squash hit, and drawn at layer depth 1 instead of 0.
                spriteBatch.Draw(squashedTexture, fruitBody.Position, null,
                                  playerColor, squashedRotation,
                                  new Vector2(squashedTexture.Width / 2, 0), 
                                  1.5f, SpriteEffects.None, 1);
            }
            else
            {
                spriteBatch.Draw(fruitSprite, fruitBody.Position, null,
                                  colorPlayer, fruitBody.Rotation,
                                  new Vector2(fruitSprite.Width / 2,
                                            fruitSprite.Height / 2),
                                  1, SpriteEffects.None, 0);
            }
        }
    }
}
