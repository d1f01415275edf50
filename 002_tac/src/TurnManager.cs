/*
 * Runs the turn order. StartTurn opens a turn only once, grows the current player's trees, rolls
 * wind on player 0's turn, and may end the turn at once if no tree can fire. EndTurn passes play
 * on by ID. Focus cycles through the current player's trees, skipping sprouts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;

namespace tac {
    public sealed class TurnManager {
        List<Player> players;
        Game1 game;
        Player currentPlayer;
        public Player WinningPlayer { get { return winningPlayer; } }
        Player winningPlayer;
        bool turnStarted;
        public bool TurnStarted { get { return turnStarted; } }
        int numberOfActions;            // track # of actions/turn
        public int NumberOfActions { get { return numberOfActions; } }
        public void UseAction() { numberOfActions++; }
        /// <summary>
        /// True while fewer than ACTIONS_PER_TURN actions have been used.
        /// </summary>
        public bool ActionsRemain() { return !(numberOfActions >= Constants.ACTIONS_PER_TURN); }
        int actionID;
        public int ActionID { get { return actionID; } set { actionID++; } }
        Vector2 wind;
        public Vector2 Wind { get { return wind; } }
        Vector2 cameraPosition;
        float cameraZoom;
        public Vector2 CameraPosition { set { cameraPosition = value; } }
        public float CameraZoom { set { cameraZoom = value; } }
        bool gameOver;
        public bool GameOver { get { return gameOver; } }
        // used for focusing trees
        int focusTree;
        public int FocusTree { get { return this.focusTree; } set { focusTree = value; } }

        public Tree GetFocusTree() {
            return currentPlayer.Trees[focusTree];
        }
        /// <summary>
        /// Advances with wrap-around, skipping SPROUT trees. The loop ends only on a non-sprout
        /// tree, so at least one must exist.
        /// </summary>
        public int NextTree() {
            do {
                focusTree++;
                if (focusTree >= currentPlayer.Trees.Count) {
                    focusTree = 0;
                }
            }
            while (currentPlayer.Trees[focusTree].Tier == Tree.TierTypes.SPROUT);
            game.IsASeed = false;
            return focusTree;
        }

        // constructor
        public TurnManager(Game1 game, List<Player> players) {
            this.game = game;
            this.players = players;
            currentPlayer = players[0];
            turnStarted = false;
        }
        // manager functions
        public void StartTurn() {
            // A second call within the same turn does nothing until EndTurn clears the flag.
            if (turnStarted)
                return;
            focusTree = 0;
            numberOfActions = 0;
            turnStarted = true;
            game.IsASeed = false;
            // Trees are looked up by the current player's ID, so IDs are expected to match list
            // positions.
            foreach (Tree tree in players[currentPlayer.ID].Trees)
            {
                tree.Grow();
            }
            if(currentPlayer.ID == 0)
            {
                // Wind is rolled only when player 0's turn starts, so both players share it for a
                // round; Next(-100, 100) gives an X from -100 to 99.
                Random windGen = new Random();
                int x = windGen.Next(-100, 100);
                wind = new Vector2(x, 0);
            }
            GetFullTree();
        }

        public void EndTurn() {
            focusTree = 0;
            // Example with two players: ID 1 plus one reaches the count, so play returns to
            // players[0].
            if (currentPlayer.ID + 1 >= players.Count) {
                currentPlayer = players[0];
            }
            else {
                currentPlayer = players[currentPlayer.ID + 1];
            }
            turnStarted = false;
        }

        public void GetFullTree() {
            bool flag = false;
            for (int i = 0; i < currentPlayer.Trees.Count; i++ )
            {
                // Each pass moves focus off a tree that cannot fire, and the flag records whether
                // any focused tree could. If none could and actions remain, the turn ends.
                if(!GetFocusTree().CanFireFruit())
                    NextTree();
                if (GetFocusTree().CanFireFruit())
                    flag = true;
            }
            if (!flag && ActionsRemain())
                EndTurn();
        }

        public Player GetPlayerTurn()
        {
            return currentPlayer;
        }

        public void SetPlayerTurn(Player player)
        {
            focusTree = 0;
            currentPlayer = player;
        }

        public void EndGame(Player winner)
        {
            winningPlayer = winner;
            gameOver = true;
        }
    }
}
