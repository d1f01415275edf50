/*
 * Holds the game's tuning numbers as compile-time const fields, grouped under the comment headers.
 * Because they are const, each value is copied into the code that reads it when that code is
 * built, so changing one needs a rebuild. The screen constants set up the window in
 * GameStateManagementGame. The home tree constants are the arguments Level passes when it creates
 * each player's starting tree.
 */
using Microsoft.Xna.Framework;

namespace tac
{
    class Constants
    {
        /* Physics */
        public const float GRAVITY = 880f;

        /* Mechanics */
        public const int SCREEN_WIDTH = 1024;
        /// <summary>
        /// Back-buffer size requested at startup. The background rectangle in Level.Draw uses its
        /// own fixed sizes, not these, so changing the resolution does not resize it.
        /// </summary>
        public const int SCREEN_HEIGHT = 768;
        /// <summary>
        /// Applied to GraphicsDeviceManager.IsFullScreen in the game constructor.
        /// </summary>
        public const bool FULL_SCREEN = true;

        public const bool END_TURN_IF_NO_FRUIT = true;

        public const int STARTING_RESOURCES = 50;

        /* Resource Gathering*/

        public const float GAIN_FRUIT_INTERVAL = 2500; //In milliseconds
        public const int GAIN_FRUIT_AMOUNT = 1;

        /* Fruit Phyiscs*/
        public const int FRUIT_RADIUS = 16;
        public const float FRUIT_MASS = 1.1f;
        public const float FRUIT_BOUNCE_COEFF = .25f;
        public const int FRUIT_MAX_HIT_COUNT = 50;

        public const float FRUIT_BOUNCE_REDUCT = 0;

        public const float FRUIT_ROTATIONAL_DRAG = 15000;


        /* Gameplay */
        public const int ACTIONS_PER_TURN = 2;

        /* Trunk Controls */
        public const int MAX_TRUNK_HEIGHT = 150;
        public const int TRUNK_THICKNESS = 20;
        public const float TRUNK_MASS = 3f;

        /* Head Controls */
        public const float HEAD_BRANCH_LENGTH = 50;
        /// <summary>
        /// The f suffix makes this float division, giving about 13.33; written as 40 / 3 it would
        /// be integer division and give 13.
        /// </summary>
        public const float HEAD_BRANCH_THICKNESS = 40f / 3;
        public const float HEAD_SPLIT_ANGLE = 50f;
     


        /* Rubberband Physics Constants */
        public const float SPRING_CONSTANT = 9000000;
        public const float DAMPENING_CONSTENT = 50000;
        public const float MAX_BEND_DEGREES = 10;

        /* Rubberband Body Control Constants */
        public const int ELASTIC_MAX_PULL_RADIUS = 100;
        public const int ELASTIC_SEGMENTS = 3;
        public const int ELASTIC_THICKNESS = 5;

        /* Rubberband Physics Constants 2.0*/
        public const float ELASTIC_MASS_PER_SEGMENT = .2f;
        public const float ELASTIC_SPRING_LENGTH = 2;
        public const float ELASTIC_SPRING_STRENGTH = 300;
        public const float ELASTIC_SPRING_DAMPENING = 4f; 
        public const float ELASTIC_LAUNCH_FORCE = 1000f;

        /* Cup Physics Constants */
        public const float CUP_WIDTH = 30;
        public const float CUP_HEIGHT = 12;
        public const float CUP_MASS = 1;

        /* Velocity to rotation ratio */
        public const int VELOCITY_RATIO = 50;

        /* Tree Constants */
        public const int HOME_TREE_INITIAL_ENERGY = 20;
        /// <summary>
        /// Together with the tier and trunk height below, these are the values Level.Load passes
        /// into the Tree constructor for each player's home tree.
        /// </summary>
        public const int HOME_TREE_INITIAL_HEALTH = 100;
        /// <summary>
        /// A const can hold an enum value, so this compiles only while Tree.TierTypes has a TIER5
        /// member.
        /// </summary>
        public const Tree.TierTypes HOME_TREE_TIER = Tree.TierTypes.TIER5;
        public const int HOME_TREE_TRUNK_HEIGHT = 150;

        /* Tree Resource Constants */
        public const int TREE_ENERGY_PER_TURN = 10;
        /// <summary>
        /// Thresholds rise in steps of 20 from 10 to 90, all below TREE_ENERGY_MAX of 100; the
        /// first equals TREE_ENERGY_PER_TURN.
        /// </summary>
        public const int TREE_ENERGY_TO_TIER1 = 10;
        public const int TREE_ENERGY_TO_TIER2 = 30;
        public const int TREE_ENERGY_TO_TIER3 = 50;
        public const int TREE_ENERGY_TO_TIER4 = 70;
        public const int TREE_ENERGY_TO_TIER5 = 90;
        public const int TREE_ENERGY_MAX = 100;

        public const int TREE_TIER1_PRODUCE_FRUIT = 2;
        public const int TREE_TIER2_PRODUCE_FRUIT = 6;
        public const int TREE_TIER3_PRODUCE_FRUIT = 12;
        public const int TREE_TIER4_PRODUCE_FRUIT = 24;
        public const int TREE_TIER5_PRODUCE_FRUIT = 30;

        /* Tree Health Constants */
        public const int TREE_SPROUT_INITIAL_HEALTH = 10;
        public const int TREE_TIER1_HEALTH_BONUS = 25;
        public const int TREE_TIER2_HEALTH_BONUS = 25;
        public const int TREE_TIER3_HEALTH_BONUS = 25;
        public const int TREE_TIER4_HEALTH_BONUS = 25;
        public const int TREE_TIER5_HEALTH_BONUS = 25;
        public const int TREE_MAX_HEALTH = 100;
        public const int TREE_HEALTH_PER_TURN = 0;

        /* Tree Body Constants */
        public const float TREE_TIER1_HEIGHT = .25f;
        /// <summary>
        /// Heights and pull percents rise by tier up to 1, with tiers 4 and 5 sharing the value 1.
        /// </summary>
        public const float TREE_TIER2_HEIGHT = .5f;
        public const float TREE_TIER3_HEIGHT = .75f;
        public const float TREE_TIER4_HEIGHT = 1;
        public const float TREE_TIER5_HEIGHT = 1;

        public const float TREE_TIER1_PULL_PERCENT = .4f;
        public const float TREE_TIER2_PULL_PERCENT = 0.6f;
        public const float TREE_TIER3_PULL_PERCENT = 0.8f;
        public const float TREE_TIER4_PULL_PERCENT = 1;
        public const float TREE_TIER5_PULL_PERCENT = 1;

        /*Fruit Resource Constants */
        public const int ENERGY_COST_OF_FRUIT = 4;
        public const int ENERGY_COST_OF_SEED = 20;


        /* Branch Physics Values */
        public const int BRANCH_MAX_LENGTH = 50;
        public const int BRANCH_THICKNESS = 15;
        public const int BRANCH_BREAK_STRENGTH = 10;

        public const float BRANCH_SPRING_STRENGHT = 5000;
        public const float BRANCH_SPRING_DAMPENING = 300;
        public const float BRANCH_MASS = .1f;
        public const float BRANCH_RESTITUTION_COEFFICIENT = .2f;

       
        /* Branch Mechanics Values*/
        public const int BRANCH_SPACING = 28;
        /// <summary>
        /// Derived from BRANCH_SPACING, so it stays 2 above it: 28 + 2 = 30.
        /// </summary>
        public const int BRANCH_OFFSET = BRANCH_SPACING + 2;
        public const int BRANCH_STUB_LENGTH = 5;
        public const int BRANCH_LENGTH_VARIANCE = 10;
        public const int BRANCH_BEND_VARIANCE = 5;
        public const int BRANCH_BEND_TIER_VARIANCE = 5;
        public const int BRANCH_REGROW_SPEED = 2; //pixels per turn

        /* Arrow Controls */
        public const int ARROW_SPREAD = 60;

        /* Camera Constants */
        public const float MAX_ZOOM = .6f;
        /// <summary>
        /// Level.Draw divides its background size by camera.Zoom, so at a zoom of .34 the
        /// background rectangle is 1037 / .34, about 3050 units wide.
        /// </summary>
        public const float MIN_ZOOM = .34f;
        public const float CAMERA_SPEED = .15f;
    }
}
