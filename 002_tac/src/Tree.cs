/*
 * Builds one player's tree in a Farseer physics world and draws it. Before its first growth the
 * tree is a single static sprout body. After that it is a static trunk, two static head branches
 * leaning 25° to either side of the trunk top, and a dynamic cup held between them by two linear
 * springs. The constructor loads the shared textures, turns the normal into a rotation and builds
 * either the sprout or the full tree. Grow runs once per turn to add energy and fruit, rebuilding
 * the parts taller when enough energy is stored. Collision callbacks lower health, and Draw
 * renders every part from its body's current position.
 */
namespace tac
{
    using System;
    using System.Collections.Generic;
    using FarseerGames.FarseerPhysics;
    using FarseerGames.FarseerPhysics.Collisions;
    using FarseerGames.FarseerPhysics.Dynamics;
    using FarseerGames.FarseerPhysics.Dynamics.Joints;
    using FarseerGames.FarseerPhysics.Dynamics.Springs;
    using FarseerGames.FarseerPhysics.Factories;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Media;
    using DemoBaseXNA.DrawingSystem;
    using System.Xml.Serialization;

    public class Tree
    {
        /// <summary>
        /// Textures are static, so every Tree shares them; each constructor loads them again, and
        /// the XNA ContentManager hands back its cached instance for an asset name it has already
        /// loaded.
        /// </summary>
        private static Texture2D sproutGraphic;
        /// <summary>
        /// A 1×1 white texture that DrawLine stretches into the elastic bands; it is shared by all
        /// trees and replaced by each call to CreatePixelTexture.
        /// </summary>
        private static Texture2D pixel;

        private static Texture2D pouchGraphic;
        private static Texture2D Trunk2Graphic;
        private static Texture2D Trunk1Graphic;
        private static Texture2D player1Roots;
        private static Texture2D player2Roots;
        private static Texture2D player1HeadGraphic;
        private static Texture2D player2HeadGraphic;


        private static Texture2D stretchFace;
        private static Texture2D beatFace;
        private static Texture2D healthyFace;


        /// <summary>
        /// The values rise with the growth stage, and Grow moves a tree up one step per call, from
        /// SPROUT to TIER5.
        /// </summary>
        public enum TierTypes
        {
            SPROUT = 0,
            TIER1  = 1,
            TIER2  = 2,
            TIER3  = 3,
            TIER4  = 4,
            TIER5  = 5,
        };

        Game1 game;

        Player owner;
        TierTypes tier;
        /// <summary>
        /// Set only inside Draw, from the tier, so it stays null for a sprout and for a grown tree
        /// until that tree is first drawn.
        /// </summary>
        string tierString;

        Vector2 rootLocation;
        float trunkHeight;

        Body trunkBody;
        Geom  trunkGeom;
        RectangleBrush trunkBrush;

        Body headLeftBody;
        Body headRightBody;
        Geom headLeftGeom;
        Geom headRightGeom;

        RectangleBrush headLeftBrush;
        RectangleBrush headRightBrush;

        Body cupBody;
        Geom cupGeom;
        LinearSpring leftElasticSpring;
        LinearSpring rightElasticSpring;

        /// <summary>
        /// treeHealth is the current health, lowered by hits and raised by growth bonuses;
        /// tierHealth is the reference value for the tier, which Draw divides into treeHealth to
        /// choose a face.
        /// </summary>
        int treeHealth;
        int tierHealth;
        /// <summary>
        /// Radians measured from screen up, positive toward +X; the trunk and sprout use it as
        /// their rotation and the head branches are offset from it.
        /// </summary>
        float treeAngle;

        /// <summary>
        /// The geom that hit most recently, so a body that stays in contact over several physics
        /// steps costs health only once.
        /// </summary>
        Geom lastHit;

        public bool BeingPulled;
        bool disposed;

        List<Joint> joints;
        List<Branch> branchStubs;

        /// <summary>
        /// Unit direction from the root toward the trunk top; every part is placed along it from
        /// rootLocation.
        /// </summary>
        Vector2 normal;

        /// <summary>
        /// Radius around ReleasePoint that BoundingRectangle has to enclose; Grow sets it for each
        /// tier.
        /// </summary>
        public int PullRadius;

        Body sproutBody;
        Geom sproutGeom;

        public Player Owner
        {
            get
            {
                return owner;
            }
        }

        public TierTypes Tier
        {
            get
            {
                return tier;
            }
        }

        public string TierString
        {
            get
            {
                return tierString;
            }
        }

        public Vector2 RootLocation
        {
            get
            {
                return rootLocation;
            }
            set
            {
                rootLocation = value;
            }
        }

        public float TrunkHeight
        {
            get
            {
                return trunkHeight;
            }
            set
            {
                this.trunkHeight = value;
            }
        }

        public Body TrunkBody
        {
            get
            {
                return trunkBody;
            }
        }

        public Body CupBody
        {
            get
            {
                return cupBody;
            }
        }

        public int TreeHealth
        {
            get
            {
                return this.treeHealth;
            }
        }

        public float TreeHeight
        {
            get
            {
                // The head branches lean 25° off the trunk axis, so each adds cos 25°, about 0.906
                // of its length, along the normal; a 75-unit trunk therefore reaches 75 + 0.906 ×
                // HEAD_BRANCH_LENGTH.
                return trunkHeight + Constants.HEAD_BRANCH_LENGTH * (float)Math.Cos((25.0 * (Math.PI / 180.0)));
            }
        }

        public Vector2 ReleasePoint
        {
            get
            {
                // Keeps normal at unit length, which it already has after the constructor, so the
                // point lies exactly TreeHeight from the root.
                normal.Normalize();
                float height = TreeHeight;
                return rootLocation + height * normal;
            }
        }

        public int Energy { get; set; }

        public int NumFruit { get; set; }

        public Vector2 TrunkTopPosition
        {
            get
            {
                // CreateHead and CreateElasticCup place their parts from this point, so
                // trunkHeight must be set before they run.
                return rootLocation + normal * trunkHeight;
            }
        }


        /// <summary>
        /// The height argument becomes trunkHeight, and normal does not have to be unit length
        /// because it is normalized here.
        /// </summary>
        public Tree(Game1 game, Vector2 location, Vector2 normal, Player owner, TierTypes tier, int initialEnergy, int treeHealth, int height)
        {

            this.game = game;
            this.normal = normal;
            this.normal.Normalize();
            rootLocation = location;

            this.owner = owner;
            this.tier = tier;
            this.treeHealth = treeHealth;
            this.Energy = initialEnergy;
            this.NumFruit = 0;

            this.trunkHeight = height;
            
            this.BeingPulled = false;

            sproutGraphic = game.Content.Load<Texture2D>("Graphics/sprout");


            player1Roots = game.Content.Load<Texture2D>("Graphics/Player1_TreeRoots");
            player2Roots = game.Content.Load<Texture2D>("Graphics/Player2_TreeRoots");
            pouchGraphic = game.Content.Load<Texture2D>("Graphics/Pouch");
            Trunk1Graphic = game.Content.Load<Texture2D>("Graphics/TrunkTree1");
            Trunk2Graphic = game.Content.Load<Texture2D>("Graphics/TrunkTree2");
            stretchFace = game.Content.Load<Texture2D>("Graphics/Stretch_Face"); 
            beatFace = game.Content.Load<Texture2D>("Graphics/Face_Beat"); 
            healthyFace = game.Content.Load<Texture2D>("Graphics/HealthyFace"); 




            player1HeadGraphic = game.Content.Load<Texture2D>("Graphics/Player1Branch");
            player2HeadGraphic = game.Content.Load<Texture2D>("Graphics/Player2Branch");


            // Builds a new shared pixel texture; the one made by the previous tree is disposed
            // inside.
            CreatePixelTexture();
            // figure out the angle
            Vector2 axis1Position = new Vector2(0, -1);
            Vector2 axis2Position = new Vector2(1, 0);

            normal.Normalize();
            float dot1, dot2;
            // The dot product with (0,-1) is the cosine of the angle from screen up, so acos gives
            // 0..π and the sign of the X component picks the side. For example, normal (1,0) gives
            // dot1 0, acos π/2 and dot2 1, so the angle is +π/2; (-1,0) gives -π/2, and (0,-1)
            // gives 0.
            dot1 = Vector2.Dot(axis1Position, normal);
            dot2 = Vector2.Dot(axis2Position, normal);
            treeAngle = (float)Math.Acos(dot1);

            if (dot2 < 0)
            {
                treeAngle *= -1;
            }
            

            // A sprout has no trunk, head or cup; Grow builds them when it leaves the SPROUT tier.
            if (tier != TierTypes.SPROUT)
            {
                CreateTree();
            }

            // Created after CreateTree, which never touches it, and before the TIER5 case adds
            // stubs to it.
            branchStubs = new List<Branch>();
            switch (tier)
            {
                case TierTypes.SPROUT:
                    // The sprout is one static rectangle the size of its texture, centred on the
                    // root and turned by treeAngle.
                    sproutBody = BodyFactory.Instance.CreateRectangleBody(sproutGraphic.Width, sproutGraphic.Height, 1);
                    sproutBody.IsStatic = true;
                    sproutBody.Position = rootLocation;

                    sproutBody.Rotation = treeAngle;
                    sproutGeom = GeomFactory.Instance.CreateRectangleGeom(sproutBody, sproutGraphic.Width, sproutGraphic.Height);

                    sproutGeom.OnCollision = new CollisionEventHandler(OnCollision);

                    // All tree parts are in the tree category and respond only to projectiles. The
                    // pouch is set to None so it never collides with its own tree.
                    sproutGeom.CollisionCategories = Game1.CatTreeCollision;
                    sproutGeom.CollidesWith = Game1.CatProjectileCollision;

                    game.PhysicsSim.Add(sproutBody);
                    game.PhysicsSim.Add(sproutGeom);

                    tierHealth = Constants.TREE_SPROUT_INITIAL_HEALTH;

                    break;

                case TierTypes.TIER5:
                    // A tree built directly at TIER5 receives all eight stubs that Grow adds over
                    // tiers 2 to 5, at the same heights and lengths. Tiers 1 to 4 get no stubs
                    // here and leave PullRadius and tierHealth at zero.
                    this.CreateBranch(this.rootLocation + normal * 30, trunkBody.Rotation - (float)Math.PI / 2, 50);
                    this.CreateBranch(this.rootLocation + normal * 30, trunkBody.Rotation + (float)Math.PI / 2, 50);

                    this.CreateBranch(this.rootLocation + normal * 58, trunkBody.Rotation - (float)Math.PI / 2, 45);
                    this.CreateBranch(this.rootLocation + normal * 58, trunkBody.Rotation + (float)Math.PI / 2, 45);

                    this.CreateBranch(this.rootLocation + normal * 86, trunkBody.Rotation - (float)Math.PI / 2, 40);
                    this.CreateBranch(this.rootLocation + normal * 86, trunkBody.Rotation + (float)Math.PI / 2, 40);

                    this.CreateBranch(this.rootLocation + normal * 114, trunkBody.Rotation - (float)Math.PI / 2, 35);
                    this.CreateBranch(this.rootLocation + normal * 114, trunkBody.Rotation + (float)Math.PI / 2, 35);
                    
                    this.PullRadius = Constants.ELASTIC_MAX_PULL_RADIUS;
                    this.tierHealth = Constants.TREE_MAX_HEALTH;
                    break;
            }
        }

        /// <summary>
        /// Builds the trunk, then the head, then the cup, in that order. The head is placed from
        /// TrunkTopPosition, and the cup's springs attach to the head bodies. Each Create method
        /// first removes its previous parts from the simulator, so calling this again during growth
        /// replaces the tree rather than adding a second one.
        /// </summary>
        void CreateTree()
        {
            this.joints = new List<Joint>();
            

            CreateTrunk();
            CreateHead();
            CreateElasticCup();

            // CreateTrunk ran against the previous head geoms, or against none on the first build,
            // so the trunk is told again to ignore the new ones.
            trunkGeom.IgnoreCollisionWith(headLeftGeom);
            trunkGeom.IgnoreCollisionWith(headRightGeom);
        }

        void CreateTrunk()
        {

            // This happens only on a rebuild; it takes the shorter trunk out of the simulator
            // before the new one is added.
            if (trunkBody != null)
            {
                this.game.PhysicsSim.Remove(trunkBody);
                this.game.PhysicsSim.Remove(trunkGeom);
            }


            // This factory overload takes the simulator and adds the body to it. The body is
            // centred halfway along the normal, so its rectangle spans from the root to the trunk
            // top.
            this.trunkBody = BodyFactory.Instance.CreateRectangleBody(game.PhysicsSim, Constants.TRUNK_THICKNESS, trunkHeight, Constants.TRUNK_MASS);
            this.trunkBody.Position = rootLocation + normal * (trunkHeight / 2);
            this.trunkBody.Rotation = treeAngle;
            trunkBody.IsStatic = true;


            this.trunkGeom = GeomFactory.Instance.CreateRectangleGeom(game.PhysicsSim, trunkBody, Constants.TRUNK_THICKNESS, trunkHeight);
            this.trunkGeom.CollisionCategories = Game1.CatTreeCollision;
            this.trunkGeom.CollidesWith = Game1.CatProjectileCollision;
            this.trunkGeom.OnCollision = new CollisionEventHandler(OnCollision);



            this.trunkBrush = new RectangleBrush(Constants.TRUNK_THICKNESS, (int)trunkHeight, Color.BurlyWood, Color.BurlyWood);
            this.trunkBrush.Load(game.Graphics.GraphicsDevice);

            // Head geoms exist only on a rebuild, and at that point they are still the old ones.
            if (headLeftBody != null)
            {
                this.trunkGeom.IgnoreCollisionWith(headLeftGeom);
                this.trunkGeom.IgnoreCollisionWith(headRightGeom);
            }
        }

        void CreateBranch(Vector2 location, float rotation, int length)
        {
            // Random.Next excludes its upper bound, so the bend is a whole number of degrees from
            // -BRANCH_BEND_VARIANCE to one less than BRANCH_BEND_VARIANCE, converted to radians.
            // The length is cut by 0 up to one less than BRANCH_LENGTH_VARIANCE. For example,
            // draws of -4 and 3 turn rotation r and length 50 into about r − 0.07 rad and 47.
            float deviation = game.random.Next(-Constants.BRANCH_BEND_VARIANCE, Constants.BRANCH_BEND_VARIANCE) * ((float)Math.PI / 180.0f);
            int lengthDeviation = game.random.Next(Constants.BRANCH_LENGTH_VARIANCE);

            // The stub hangs off trunkBody and carries the owner's ID.
            this.branchStubs.Add(new Branch(game, null, this.trunkBody, location, rotation + deviation, length - lengthDeviation, true, this.owner.ID));
        }
        void CreateHead()
        {
            if (headLeftBody != null)
            {
                game.PhysicsSim.Remove(headLeftBody);
                game.PhysicsSim.Remove(headLeftGeom);

                game.PhysicsSim.Remove(headRightBody);
                game.PhysicsSim.Remove(headRightGeom);
            }

            // The two head branches lean 25° either side of the trunk axis.
            float headLeftAngle = treeAngle - ((float)Math.PI / 180.0f) * 25;
            float headRightAngle = treeAngle + ((float)Math.PI / 180.0f) * 25;

            // (cos(a − π/2), sin(a − π/2)) is screen up turned by a, so each vector points along
            // its branch away from the trunk; for a = 0 it is (0,-1).
            Vector2 leftStickDirection = new Vector2((float)Math.Cos(headLeftAngle - (float)Math.PI / 2), (float)Math.Sin(headLeftAngle - (float)Math.PI / 2));
            Vector2 rightStickDirection = new Vector2((float)Math.Cos(headRightAngle - (float)Math.PI / 2), (float)Math.Sin(headRightAngle - (float)Math.PI / 2));

            // Each branch body is centred 25 units out from the trunk top along its own direction.
            Vector2 leftStickPosition = TrunkTopPosition + 25 * leftStickDirection;
            Vector2 rightStickPosition = TrunkTopPosition + 25 * rightStickDirection;

            // The body joins the simulator through the factory overload, but its geom is built
            // without it and added explicitly below.
            headLeftBody = BodyFactory.Instance.CreateRectangleBody(game.PhysicsSim, Constants.HEAD_BRANCH_THICKNESS, Constants.HEAD_BRANCH_LENGTH, 3f);
            headLeftBody.Position = leftStickPosition;
            headLeftBody.Rotation = headLeftAngle;
            headLeftBody.IsStatic = true;

            headLeftGeom = GeomFactory.Instance.CreateRectangleGeom(headLeftBody, 13, Constants.HEAD_BRANCH_LENGTH);
            headLeftGeom.CollisionCategories = Game1.CatTreeCollision;

            headLeftGeom.CollidesWith = Game1.CatProjectileCollision;
            

            headLeftGeom.OnCollision = new CollisionEventHandler(OnCollision);

            game.PhysicsSim.Add(headLeftGeom);

            headLeftBrush = new RectangleBrush(13, 50, Color.BurlyWood, Color.BurlyWood);
            headLeftBrush.Load(game.Graphics.GraphicsDevice);



            headRightBody = BodyFactory.Instance.CreateRectangleBody(game.PhysicsSim, Constants.HEAD_BRANCH_THICKNESS, Constants.HEAD_BRANCH_LENGTH, 3f);
            headRightBody.Position = rightStickPosition;
            headRightBody.Rotation = headRightAngle;
            headRightBody.IsStatic = true;

            headRightGeom = GeomFactory.Instance.CreateRectangleGeom(headRightBody, 13, Constants.HEAD_BRANCH_LENGTH);
            headRightGeom.CollisionCategories = Game1.CatTreeCollision;

            headRightGeom.CollidesWith = Game1.CatProjectileCollision;

            headRightGeom.OnCollision = new CollisionEventHandler(OnCollision);

            game.PhysicsSim.Add(headRightGeom);

            headRightBrush = new RectangleBrush(13, 50, Color.BurlyWood, Color.BurlyWood);
            headRightBrush.Load(game.Graphics.GraphicsDevice);

            // Both branches start at the trunk top and would overlap, so they ignore each other.
            headLeftGeom.IgnoreCollisionWith(headRightGeom);
        }

        void CreateElasticCup()
        {
            if (cupBody != null)
            {
                game.PhysicsSim.Remove(cupBody);
                game.PhysicsSim.Remove(cupGeom);

                game.PhysicsSim.Remove(leftElasticSpring);
                game.PhysicsSim.Remove(rightElasticSpring);
            }

            // The cup is the only body not made static, so it is the part the springs move; it
            // starts at the trunk top.
            cupBody = BodyFactory.Instance.CreateRectangleBody(game.PhysicsSim, Constants.CUP_WIDTH, Constants.CUP_HEIGHT, Constants.CUP_MASS);
            cupBody.Position = TrunkTopPosition;
            cupGeom = GeomFactory.Instance.CreateRectangleGeom(game.PhysicsSim, cupBody, Constants.CUP_WIDTH, Constants.CUP_HEIGHT);
            
            cupGeom.CollisionCategories = CollisionCategory.None;
            cupGeom.CollidesWith = CollisionCategory.None;

            // Each spring joins a point 15 units left or right of the cup centre to a point 25
            // units along its head body's local up axis, which is farther from the trunk top than
            // the body's centre.
            leftElasticSpring = SpringFactory.Instance.CreateLinearSpring(game.PhysicsSim, cupBody, new Vector2(-15, 0), headLeftBody, new Vector2(0, -25), Constants.ELASTIC_SPRING_STRENGTH, Constants.ELASTIC_SPRING_DAMPENING);
            rightElasticSpring = SpringFactory.Instance.CreateLinearSpring(game.PhysicsSim, cupBody, new Vector2(15, 0), headRightBody, new Vector2(0, -25), Constants.ELASTIC_SPRING_STRENGTH, Constants.ELASTIC_SPRING_DAMPENING);
        }

        /// <summary>
        /// Damage is the hitting body's speed rounded to an int, then integer-divided by 50. A
        /// speed of 240 costs 4, and any speed below 50 costs nothing. The check for positive
        /// health comes before the subtraction, so a single hit can take health below zero.
        /// </summary>
        bool OnCollision(Geom g1, Geom g2, ContactList contactList)
        {
            double v = g2.Body.LinearVelocity.Length();
            int impactSpeed = Convert.ToInt32(v);


            // Only a geom different from the last one to hit costs health; the same projectile
            // touching again is ignored until something else hits.
            if (lastHit == null || lastHit != g2)
            {
                this.lastHit = g2;
                if (this.treeHealth > 0)
                {
                    this.treeHealth -= impactSpeed / 50;
                }
            }

            // The sound plays on every callback, not only on the first contact. Returning true
            // keeps the contact, so the collision is resolved physically.
            SoundEngine.Instance.SetCategoryVolume("Hit", g2.Body.LinearVelocity);
            SoundEngine.Instance.PlayClip("hit2");


            return true;
        }


        /// <summary>
        /// Runs once per turn. It adds TREE_ENERGY_PER_TURN, capped at TREE_ENERGY_MAX; reaching a
        /// new tier costs no energy.
        /// </summary>
        public void Grow()
        {
            this.Energy += Constants.TREE_ENERGY_PER_TURN;

            if (this.Energy > Constants.TREE_ENERGY_MAX)
                this.Energy = Constants.TREE_ENERGY_MAX;

            switch (tier)
            {
                case (TierTypes.SPROUT):
                    // A sprout always grows, with no energy check. The new trunk is built before
                    // the sprout body is removed, and the fields are nulled because only a SPROUT
                    // tier leads DisposeTree to touch them.
                    this.trunkHeight = 37.5F;
                    CreateTree();
                    this.tier = TierTypes.TIER1;
                    treeHealth += Constants.TREE_TIER1_HEALTH_BONUS;
                    PullRadius = 40;
                    tierHealth = 35;

                    game.PhysicsSim.Remove(sproutBody);
                    game.PhysicsSim.Remove(sproutGeom);

                    sproutBody.Dispose();
                    sproutGeom.Dispose();

                    sproutBody = null;
                    sproutGeom = null;

                    break;

                case (TierTypes.TIER1):

                    // Below the threshold the tier stays the same, but fruit is still added; a
                    // TIER1 tree short of energy still gains 10 fruit.
                    if (Energy >= Constants.TREE_ENERGY_TO_TIER2)
                    {
                        this.trunkHeight = 75;
                        this.PullRadius = 60;
                        CreateTree();

                        // Two stubs, 30 units up the trunk, at right angles to it on either side.
                        this.CreateBranch(this.rootLocation + normal * 30, trunkBody.Rotation - (float)Math.PI / 2, 50);
                        this.CreateBranch(this.rootLocation + normal * 30, trunkBody.Rotation + (float)Math.PI / 2, 50);

                        treeHealth += Constants.TREE_TIER2_HEALTH_BONUS;
                        tierHealth = 60;
                        this.tier = TierTypes.TIER2;
                    }
                    this.NumFruit += 10;

                    break;

                case (TierTypes.TIER2):

                    if (Energy >= Constants.TREE_ENERGY_TO_TIER3)
                    {
                        this.trunkHeight = 112.5F;
                        this.PullRadius = 80;
                        CreateTree();

                        this.CreateBranch(this.rootLocation + normal * 58, trunkBody.Rotation - (float)Math.PI / 2, 45);
                        this.CreateBranch(this.rootLocation + normal * 58, trunkBody.Rotation + (float)Math.PI / 2, 45);

                        treeHealth += Constants.TREE_TIER3_HEALTH_BONUS;
                        tierHealth = 85;
                        this.tier = TierTypes.TIER3;
                    }
                    this.NumFruit += 30;

                    break;

                case (TierTypes.TIER3):

                    if (Energy >= Constants.TREE_ENERGY_TO_TIER4)
                    {
                        // TIER4 and TIER5 both use the maximum trunk height, so the final step
                        // only rebuilds at the same size and adds stubs and health.
                        this.trunkHeight = Constants.MAX_TRUNK_HEIGHT;
                        this.PullRadius = Constants.ELASTIC_MAX_PULL_RADIUS;
                        CreateTree();

                        this.CreateBranch(this.rootLocation + normal * 86, trunkBody.Rotation - (float)Math.PI / 2, 40);
                        this.CreateBranch(this.rootLocation + normal * 86, trunkBody.Rotation + (float)Math.PI / 2, 40);

                        treeHealth += Constants.TREE_TIER4_HEALTH_BONUS;
                        tierHealth = Constants.TREE_MAX_HEALTH;
                        this.tier = TierTypes.TIER4;
                    }
                    this.NumFruit += 50;

                    break;

                case (TierTypes.TIER4):
                    if (Energy >= Constants.TREE_ENERGY_TO_TIER5)
                    {
                        this.trunkHeight = Constants.MAX_TRUNK_HEIGHT;
                        this.PullRadius = Constants.ELASTIC_MAX_PULL_RADIUS;
                        CreateTree();

                        this.CreateBranch(this.rootLocation + normal * 114, trunkBody.Rotation - (float)Math.PI / 2, 35);
                        this.CreateBranch(this.rootLocation + normal * 114, trunkBody.Rotation + (float)Math.PI / 2, 35);

                        treeHealth += Constants.TREE_TIER5_HEALTH_BONUS;
                        tierHealth = Constants.TREE_MAX_HEALTH;
                        this.tier = TierTypes.TIER5;
                    }
                    this.NumFruit += 70;

                    break;

                case (TierTypes.TIER5):
                    // The last tier only produces fruit.
                    this.NumFruit += 90;
                    break;

                default:
                    break;
            }

            // Every stub grows on each call, including any added earlier in the same call.
            foreach (Branch branch in this.branchStubs)
            {
                branch.Grow();
            }
            
            // The cap applies after the tier bonus, so a bonus that would pass TREE_MAX_HEALTH is
            // cut back to it.
            if (treeHealth > Constants.TREE_MAX_HEALTH)
                treeHealth = Constants.TREE_MAX_HEALTH;

        }





        /// <summary>
        /// Touches the springs, heads, trunk and cup, so it assumes a grown tree; a sprout has none
        /// of these.
        /// </summary>
        public void ResetDynamics()
        {
            leftElasticSpring.ResetDynamics();
            rightElasticSpring.ResetDynamics();

            headLeftBody.ResetDynamics();
            headRightBody.ResetDynamics();
            trunkBody.ResetDynamics();
            cupBody.ResetDynamics();
        }

        /// <summary>
        /// Compares references with the trunk and head geoms only; sprout, cup and branch geoms
        /// return false.
        /// </summary>
        public bool BelongsToTree(Geom geom)
        {
            if (trunkGeom == geom)
                return true;
            if (headLeftGeom == geom)
                return true;
            if (headRightGeom == geom)
                return true;

            return false;
        }

        /// <summary>
        /// Returns a box enclosing the root and a circle of PullRadius around ReleasePoint, padded
        /// by releaseRadius. Each axis is handled on its own. For example, with root Y 500, release
        /// Y 400 and radius 40, 360 &lt; 500 gives top 356, and since 440 does not pass 500 the
        /// height is 500 − 400 + 40 + 8 = 148, covering 356 to 504.
        /// </summary>
        public Rectangle BoundingRectangle()
        {


            int releaseRadius = 4;
            int xSprite;
            int ySprite;
            int heightSprite;
            int widthSprite;

            if (tier == TierTypes.SPROUT)
            {
                // A sprout has no release point, so it gets a 1×1 box at the root.
                return new Rectangle((int)this.rootLocation.X, (int)this.rootLocation.Y, 1, 1);
            }

            // If the circle starts above the root, the box starts at the circle. It is then either
            // just the circle, when the circle also reaches past the root, or runs from the circle
            // to the root.
            if (this.ReleasePoint.Y - PullRadius < this.rootLocation.Y)
            {
                ySprite = (int)this.ReleasePoint.Y - PullRadius - releaseRadius;
                if (this.ReleasePoint.Y + PullRadius > this.rootLocation.Y)
                {
                    heightSprite = 2 * PullRadius + 2 * releaseRadius;
                }
                else
                {
                    heightSprite = (int)(this.rootLocation.Y - this.ReleasePoint.Y + PullRadius) + 2 * releaseRadius;
                }
            }
            else
            {
                // The circle lies wholly below the root, so the box runs from the root to the
                // circle's far edge.
                ySprite = (int)this.rootLocation.Y - releaseRadius;
                heightSprite = (int)(this.ReleasePoint.Y - this.rootLocation.Y + PullRadius) + 2 * releaseRadius;
            }

            // The X axis follows the same three cases as Y.
            if (this.ReleasePoint.X - PullRadius < this.rootLocation.X)
            {
                xSprite = (int)(this.ReleasePoint.X - PullRadius) - releaseRadius;

                if (this.ReleasePoint.X + PullRadius  > this.rootLocation.X)
                {
                    widthSprite = PullRadius * 2 + 2 * releaseRadius;
                }
                else
                {
                    widthSprite = (int)(this.rootLocation.X - this.ReleasePoint.X + PullRadius) + 2 * releaseRadius;
                }
            }
            else
            {
                xSprite = (int)this.rootLocation.X - releaseRadius;
                widthSprite = (int)(this.ReleasePoint.X + PullRadius - this.rootLocation.X) + 2 * releaseRadius;
            }

            return new Rectangle(xSprite, ySprite, widthSprite, heightSprite);
        }
        public bool CanFireFruit()
        {
            return (Energy >= Constants.ENERGY_COST_OF_FRUIT);
        }

        public bool CanFireSeed()
        {
            return (Energy >= Constants.ENERGY_COST_OF_SEED);
        }

        public void FireShot(bool isSeed)
        {
            // Subtracts without checking, so callers test CanFireSeed or CanFireFruit first;
            // otherwise Energy can go below zero.
            if (isSeed)
                Energy -= Constants.ENERGY_COST_OF_SEED;
            else
                Energy -= Constants.ENERGY_COST_OF_FRUIT;
        }

        /// <summary>
        /// Disposes the parts without removing them from PhysicsSim here. Setting disposed makes
        /// Draw return at once from then on.
        /// </summary>
        public void DisposeTree()
        {

            if (tier != TierTypes.SPROUT)
            {
                this.cupBody.Dispose();
                this.cupGeom.Dispose();

                this.headLeftBody.Dispose();
                this.headLeftGeom.Dispose();

                this.headRightBody.Dispose();
                this.headRightGeom.Dispose();

                this.trunkBody.Dispose();
                this.trunkGeom.Dispose();

                this.leftElasticSpring.Dispose();
                this.rightElasticSpring.Dispose();

                foreach (Branch branch in this.branchStubs)
                {
                    branch.Dispose();
                }
            }
            else
            {
                sproutBody.Dispose();
                sproutGeom.Dispose();
            }

            this.disposed = true;
        }

        public void Draw(SpriteBatch spriteBatch, SpriteFont font, Camera2D camera)
        {
            if (disposed)
            {
                return;
            }

            // The health label sits 20 units from the root on the side away from the release
            // point, in each axis.
            int xOffset = 20;
            int yOffset = 20;
            if (rootLocation.Y <= ReleasePoint.Y)
            {
                yOffset = -yOffset;
            }
            if (rootLocation.X <= ReleasePoint.X)
            {
                xOffset = -xOffset;
            }

            Texture2D treeTrunk, treeRoots, treeFace,treeHead;

            int faceSpace = 0;

            if (BeingPulled)
            {
                treeFace = stretchFace;
            }
            else
            {
                // With treeHealth 20 and tierHealth 60 the ratio is 0.33, below 0.5, so the beaten
                // face is drawn. While being pulled, faceSpace stays 0 and the stretch face is
                // used instead.
                float healthPercent = (float)treeHealth / (float)tierHealth;
                if (healthPercent < 0.5f)
                {
                    treeFace = beatFace;
                    faceSpace = 4;
                }
                else
                {
                    treeFace = healthyFace;
                    faceSpace = 4;
                }
            }

            // ID 0 selects the player 1 art, and any other ID selects the player 2 art.
            if (owner.ID == 0)
            {
                treeTrunk = Trunk1Graphic;
                treeRoots = player1Roots;
                treeHead = player1HeadGraphic;
            }
            else
            {
                treeTrunk = Trunk2Graphic;
                treeRoots = player2Roots;
                treeHead = player2HeadGraphic;

            }

            if (Tier == TierTypes.SPROUT)
            {
                spriteBatch.Draw(sproutGraphic, rootLocation, null, Color.White, treeAngle, new Vector2(sproutGraphic.Width / 2, sproutGraphic.Height / 2), 1.0f, SpriteEffects.None, 1f);
            }
            else
            {
                foreach (Branch b in this.branchStubs)
                {
                    b.Draw(spriteBatch, camera);
                }

                int headMask = 10;
                {
                    {
                        // The source rectangle is 50 + headMask wide and the full texture height,
                        // and the origin is its centre, so it sits on the head body's centre.
                        Rectangle head = new Rectangle(0, 0, 50 + headMask, treeHead.Height);


                        // The extra π/2 is because the texture's long side lies along its X axis,
                        // while the body's long side is its local Y.
                        spriteBatch.Draw(treeHead, headLeftBody.Position, head, Color.White, headLeftBody.Rotation + (float)(Math.PI / 2), new Vector2(head.Width / 2, head.Height / 2), 1.0f, SpriteEffects.None, 0);
                        spriteBatch.Draw(treeHead, headRightBody.Position, head, Color.White, headRightBody.Rotation + (float)(Math.PI / 2), new Vector2(head.Width / 2, head.Height / 2), 1.0f, SpriteEffects.None, 0);
                    }

                    int trunkMask = 5;
                    {
                        // Asking for trunkMask extra rows and moving the origin by the same amount
                        // puts the bottom row at the root. The extra 5 units then extend past the
                        // trunk top, under the head.
                        Rectangle trunk = new Rectangle(0, 0, treeTrunk.Width, (int)this.trunkHeight + trunkMask);
                        spriteBatch.Draw(treeTrunk, trunkBody.Position, trunk, Color.White, trunkBody.Rotation, new Vector2(treeTrunk.Width / 2, trunkHeight / 2 + trunkMask), 1.0f, SpriteEffects.None, 0);
                        // The face sits at three quarters of the trunk height; faceSpace moves it
                        // 4 units toward the top.
                        spriteBatch.Draw(treeFace, rootLocation + trunkHeight * 0.75f * normal, null, Color.White, trunkBody.Rotation, new Vector2(treeFace.Width / 2, treeFace.Height / 2 + faceSpace), 1.0f, SpriteEffects.None, 0);
                        

                        // Each band runs between its spring's two attach points in world space, so
                        // it follows the cup as the cup moves.
                        DrawLine(spriteBatch, leftElasticSpring.Body1.GetWorldPosition(leftElasticSpring.AttachPoint1), leftElasticSpring.Body2.GetWorldPosition(leftElasticSpring.AttachPoint2), Color.White);
                        DrawLine(spriteBatch, rightElasticSpring.Body1.GetWorldPosition(rightElasticSpring.AttachPoint1), rightElasticSpring.Body2.GetWorldPosition(rightElasticSpring.AttachPoint2), Color.White);

                        spriteBatch.Draw(pouchGraphic, cupBody.Position, null, owner.PlayerColor, cupBody.Rotation, new Vector2(pouchGraphic.Width / 2, pouchGraphic.Height / 2), 1.0f, SpriteEffects.None, 0f);
                        // The origin is 10 rows down the roots texture, so most of the image lies
                        // on the side away from the trunk.
                        spriteBatch.Draw(treeRoots, rootLocation, null, Color.White, trunkBody.Rotation, new Vector2(treeRoots.Width / 2, 10), 1.0f, SpriteEffects.None, 0);
                        switch (this.Tier)
                        {
                            case TierTypes.TIER1:
                                tierString = "Tier 1"; 
                                break;

                            case TierTypes.TIER2:
                                tierString = "Tier 2"; 
                                break;

                            case TierTypes.TIER3:
                                tierString = "Tier 3"; 
                                break;

                            case TierTypes.TIER4:
                                tierString = "Tier 4"; 
                                break;

                            case TierTypes.TIER5:
                                tierString = "Tier 5"; 
                                break;
                        }
                    }
                }
            }


            // Drawn for every tree that has not been disposed, sprouts included.
            spriteBatch.DrawString(font, Convert.ToString(treeHealth) + "%", new Vector2(rootLocation.X + xOffset, rootLocation.Y + yOffset), Color.Black);
        }

        public void CreatePixelTexture()
        {
            int width = 1;
            int height = 1;

            // This makes a 1×1 white texture for DrawLine by clearing a render target with its
            // own depth buffer, then resetting the render target to the back buffer.
            RenderTarget2D renderTarget = new RenderTarget2D(game.Graphics.GraphicsDevice, width, height, false, game.Graphics.GraphicsDevice.PresentationParameters.BackBufferFormat, game.Graphics.GraphicsDevice.PresentationParameters.DepthStencilFormat, game.Graphics.GraphicsDevice.PresentationParameters.MultiSampleCount, RenderTargetUsage.PreserveContents);

            game.Graphics.GraphicsDevice.SetRenderTarget(renderTarget);
            game.Graphics.GraphicsDevice.Clear(Color.White);

            game.Graphics.GraphicsDevice.SetRenderTarget(null);

            // Every tree makes a new one, so the one it replaces is released.
            if (pixel != null)
                pixel.Dispose();
            // RenderTarget2D derives from Texture2D, so it is kept as the pixel texture directly;
            // PreserveContents keeps the white fill after the target is unset.
            pixel = renderTarget;
        }
        
        public void DrawLine(SpriteBatch sprite, Vector2 start, Vector2 end, Color color)
        {
            // The length is truncated to an int and the angle comes from atan2. For example, from
            // (0,0) to (30,40) the distance is 50 and the angle about 0.93 rad.
            int distance = (int)Vector2.Distance(start, end);

            float angle = (float)Math.Atan2(end.Y - start.Y, end.X - start.X);

            // The pixel is stretched to distance × 4 and rotated about its top-left corner, so the
            // band starts exactly at start and its 4-unit thickness lies on one side of the line.
            if (pixel != null)
                sprite.Draw(pixel, new Rectangle((int)start.X, (int)start.Y, distance, 4), null, color, angle, new Vector2(0, 0), SpriteEffects.None, 0);
        }
    }
}
