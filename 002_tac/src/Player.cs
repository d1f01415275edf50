/*
 * Holds one player's name, colour, resource count and list of trees, and hands out sequential IDs
 * from a static counter.
 */
using System.Collections.Generic;
using FarseerGames.FarseerPhysics.Dynamics;
using FarseerGames.FarseerPhysics.Factories;
using FarseerGames.FarseerPhysics.Collisions;
using DemoBaseXNA;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace tac
{
    public class Player
    {
        // Misc Stuff
        public int ID {get;set;}
        public string Name { get; set; }
        public Color PlayerColor { get; set; }

        // Resources
        private static int nextAvailableID;
        /// <summary>
        /// Each read returns the current value and then increments it, so any read uses up an ID.
        /// The constructor reads it once per player, giving 0, 1, … until ResetPlayerID sets it
        /// back to 0.
        /// </summary>
        public static int NextAvailableID
        {
            get 
            {
                return nextAvailableID++;
            }
        }
        public static void ResetPlayerID()
        {
            nextAvailableID = 0;
        }
        
        private int resources;
        public int Resources
        {
            get { return resources; }
            set { resources = value; }
        }

        public void AddResources(int amount)
        {
            resources += amount;
        }

        // Trees
        private List<Tree> trees;
        /// <summary>
        /// Returns the list itself, so callers such as Game1's KillTree change the player's trees
        /// directly.
        /// </summary>
        public List<Tree> Trees
        {
            get { return trees; }
        }

        public Player(string PlayerName, Color PlayerColor)
        {
            this.Name = PlayerName;
            ID = NextAvailableID;
            this.PlayerColor = PlayerColor;
            trees = new List<Tree>();
        }
    }
}
