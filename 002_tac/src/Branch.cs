using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerGames.FarseerPhysics.Factories;
using FarseerGames.FarseerPhysics.Dynamics;
using FarseerGames.FarseerPhysics.Dynamics.Joints;
using FarseerGames.FarseerPhysics.Collisions;
using DemoBaseXNA.DrawingSystem;
using FarseerGames.FarseerPhysics;

namespace tac
{
    /// <summary>
    /// A physics rectangle welded to its parent. A stub is a short static piece that holds one full
    /// branch and regrows it after it breaks.
    /// </summary>
    public class Branch
    {
        Game1 game;
        Body branchBody;
        Geom branchGeom;
        RectangleBrush branchBrush;
        bool broken;
        int turnsBroken = 0;
        Branch branch;
        bool stub;
        int fullBranchLength;
        Branch bparent;

        public bool IsBroken { get { return broken; } set { broken = value; } }

        static Texture2D player1Branch;
        static Texture2D player2Branch;
        int playerID;
        /*
         * Recursive constructor for each branch
         * 1: branch is the body itself
         * 2: the parent of what is allowed to grow
         *    (i.e. branch is with respect to parent)
         * 3: join points to the parent (weld)
         * 4: angle of rotation
         * 5: length is the desired length
         * 6: Stub means it doesn't grow
         * 7: playerID picks the player's branch sprite
         */
        public Branch(Game1 game, Branch bparent, Body parent, Vector2 weldPoint, float angle, int length, bool stub, int playerID)
        {
            this.game = game;
            // The static textures are reloaded on every construction. ContentManager returns its
            // cached asset for repeated loads.
            player1Branch = game.Content.Load<Texture2D>("Graphics/Player1Branch");
            player2Branch = game.Content.Load<Texture2D>("Graphics/Player2Branch");
            // initial values
            broken = false;
            turnsBroken = 0;
            this.stub = stub;
            this.bparent = bparent;
            this.playerID = playerID;

            // Max branch length is 50
            if (length <= 0 || length > Constants.BRANCH_MAX_LENGTH)
            {
                length = Constants.BRANCH_MAX_LENGTH;
            }
            // This is kept before the stub shortening so the child branch and any regrowth get the
            // full length.
            fullBranchLength = length;
            // Length of stubs is 5
            if (stub)
            {
                length = Constants.BRANCH_STUB_LENGTH;
            }

            // center of the branch so that it rotates properly
            float theta = angle;
            // The centre lies half the length from the weld point along angle − 90°. length/2 is
            // integer division, so 25 gives 12. At angle 0 with length 50, the centre is weldPoint
            // + (0, −25).
            Vector2 center = weldPoint + (length/2) * new Vector2((float)Math.Cos(theta-Math.PI/2), (float)Math.Sin(theta-Math.PI/2));

            // body is a rectangle with width = length
            branchBody = BodyFactory.Instance.CreateRectangleBody(game.PhysicsSim, length, Constants.BRANCH_THICKNESS, Constants.BRANCH_MASS);
            branchBody.Position = center;
            // The quarter turn lines the rectangle's long side, its width, up with the growth
            // direction.
            branchBody.Rotation = angle + (float)Math.PI/2;

            // Placeholder because sprite is red rectangle
            branchBrush = new RectangleBrush(length, Constants.BRANCH_THICKNESS, Color.Red, Color.Red);
            branchBrush.Load(game.Graphics.GraphicsDevice);

            // Create the stubs
            if (stub)
            {
                // Stubs stay static and get no geometry or weld. The child is welded to the stub's
                // body at the stub's centre, and because −π/2 undoes the quarter turn, it grows at
                // the stub's own angle.
                branchBody.IsStatic = true;
                branch = new Branch(game, this, branchBody, branchBody.Position, branchBody.Rotation - (float)Math.PI/2,
                                    fullBranchLength, false, playerID);
                return;
            }

            // Geom used to determine collisions with other objects
            branchGeom = GeomFactory.Instance.CreateRectangleGeom(game.PhysicsSim, branchBody, length, Constants.BRANCH_THICKNESS);
            branchGeom.FrictionCoefficient = 0.5f;
            branchGeom.CollisionCategories = Game1.CatTreeCollision;
            // A branch is part of its tree and collides only with projectiles.
            branchGeom.CollidesWith = Game1.CatProjectileCollision;
            branchGeom.OnCollision = OnCollision;
            branchGeom.RestitutionCoefficient = Constants.BRANCH_RESTITUTION_COEFFICIENT;
            // Weld joint to attach to parent
            WeldJoint weld = new WeldJoint(branchBody, parent, weldPoint);
            // The weld breaks past a force of 10, which raises OnBreak.
            weld.Breakpoint = Constants.BRANCH_BREAK_STRENGTH;
            weld.Broke += OnBreak;
            game.PhysicsSim.Add(weld);
        }

        public void Dispose()
        {
            branchBody.Dispose();
            // A stub has no geom of its own: the branch it holds has, and goes with it.
            if (stub)
                branch.Dispose();
            else
                branchGeom.Dispose();
        }

        private bool OnCollision(Geom g1, Geom g2, ContactList contactList)
        {
            // The hit volume follows the velocity of g2's body.
            SoundEngine.Instance.SetCategoryVolume("Hit", g2.Body.LinearVelocity);

            SoundEngine.Instance.PlayClip("hit2");

            return true;
        }
        void OnBreak(object sender, EventArgs e)
        {
            // Marks bparent broken, which lets a stub parent rebuild this branch in Grow. Non-stub
            // branches therefore need a non-null bparent.
            bparent.IsBroken = true;
            broken = true;
        }

        /*
         * Used to grow a branch back up
         */
        public void Grow()
        {
            // Only a broken stub regrows. turnsBroken counts Grow calls while broken, and the
            // branch is rebuilt once it is at 2 on entry, so counting from 0 that is the third
            // call.
            if (broken && stub)
            {
                if (turnsBroken >= 2)
                {
                    // The broken branch, with its geom and weld, leaves the simulation first.
                    branch.Dispose();
                    branch = new Branch(game, this, branchBody, branchBody.Position, branchBody.Rotation - (float)Math.PI/2,
                                        fullBranchLength, false, playerID);
                    broken = false;
                    turnsBroken = 0;
                }
                else
                    turnsBroken++;
            }
        }

        /*
         * Draw the branch and all its sub branches and sub stubs
         */
        public void Draw(SpriteBatch spriteBatch, Camera2D camera)
        {
            Texture2D sprite;
            // Player ID 0 uses the player 1 texture, and any other ID uses the player 2 texture.
            if (playerID == 0)
            {
                sprite = player1Branch;
            }
            else
            {
                sprite = player2Branch;
            }
            Rectangle crop;
            // Stubs show only the first 5 px of the sprite, and full branches show
            // fullBranchLength px. Both are centred on the body position so they turn around the
            // body's centre.
            if (stub)
            {
                crop = new Rectangle(0, 0, Constants.BRANCH_STUB_LENGTH, sprite.Height);
                spriteBatch.Draw(sprite, branchBody.Position, crop, Color.White,
                     branchBody.Rotation,
                     new Vector2(crop.Width / 2, crop.Height / 2),
                     1.0f,
                     SpriteEffects.None, 1);
            }
            else
            {
                crop = new Rectangle(0, 0, fullBranchLength, sprite.Height);
                spriteBatch.Draw(sprite, branchBody.Position, crop, Color.White,
                     branchBody.Rotation,
                     new Vector2(crop.Width / 2, crop.Height / 2),
                     1.0f,
                     SpriteEffects.None, 1);
            }
            // Draws the child recursively, so drawing a stub also draws the branch it holds.
            if (branch != null)
            {
                branch.Draw(spriteBatch, camera);
            }
        }
    }
}
