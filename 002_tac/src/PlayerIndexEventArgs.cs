/*
 * Event data carrying which PlayerIndex triggered a menu event, read through the getter after
 * construction.
 */
using System;
using Microsoft.Xna.Framework;

namespace tac
{
    class PlayerIndexEventArgs : EventArgs
    {
        public PlayerIndexEventArgs(PlayerIndex playerIndex)
        {
            this.playerIndex = playerIndex;
        }


        public PlayerIndex PlayerIndex
        {
            get { return playerIndex; }
        }

        PlayerIndex playerIndex;
    }
}
