#region Using Statements

using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace tac
{
    /// <summary>
    /// Menu entry that eases in and out of its selected look and remembers where it was last drawn,
    /// so keyboard or gamepad code can highlight it.
    /// </summary>
    class MenuItem
    {
        /// <summary>
        /// Tracks a fading selection effect on the entry.
        /// </summary>
        /// <remarks>
        /// The entries transition out of the selection effect when they are deselected.
        /// </remarks>
        private float selectionFade;

        /// <summary>
        /// The text of this menu entry.
        /// </summary>
        string text;

        /// <summary>
        /// Gets or sets the text of this menu entry.
        /// </summary>
        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        /// <summary>
        /// Gets the cached position of this menu entry when it's selected.
        /// </summary>
        public Vector2 SelectedPosition
        {
            get { return selectedPosition; }
        }
        private Vector2 selectedPosition;

        /// <summary>
        /// Gets the cached position of this menu entry.
        /// </summary>
        public Vector2 Position { get { return position; } }
        private Vector2 position;
        private Vector2 positionOffset = Vector2.Zero;
        /// <summary>
        /// Applied only when drawing; GetHeight ignores it, so a scaled entry still reserves 1.5
        /// line spacings.
        /// </summary>
        private float scale = 1.0f;


        public Vector2 PositionOffset
        {
            get { return positionOffset; }
            set { positionOffset = value; }
        }

        /// <summary>
        /// Event raised when the menu entry is selected.
        /// </summary>
        public event EventHandler<PlayerIndexEventArgs> Selected;


        /// <summary>
        /// Method for raising the Selected event.
        /// </summary>
        protected internal virtual void OnSelectEntry(PlayerIndex playerIndex)
        {
            // With no subscribers, selecting the entry does nothing.
            if (Selected != null)
                Selected(this, new PlayerIndexEventArgs(playerIndex));
        }


        /// <summary>
        /// Constructs a new menu entry with the specified text.
        /// </summary>
        public MenuItem(string text)
        {
            this.text = text;
        }


        /// <summary>
        /// Updates the menu entry.
        /// </summary>
        public virtual void Update(MenuScreen screen, bool isSelected,
                                             GameTime gameTime)
        {
            // When the menu selection changes, entries gradually fade between
            // their selected and deselected appearance, rather than instantly
            // popping to the new state.
            float fadeSpeed = (float)gameTime.ElapsedGameTime.TotalSeconds * 4;

            // The fade moves 4 units per second and is clamped to 0..1, so a full fade takes a
            // quarter second: at 60 fps each frame adds about 0.067, about 15 frames.
            if (isSelected)
                selectionFade = Math.Min(selectionFade + fadeSpeed, 1);
            else
                selectionFade = Math.Max(selectionFade - fadeSpeed, 0);
        }


        /// <summary>
        /// Draws the menu entry. This can be overridden to customize the appearance.
        /// </summary>
        public virtual void Draw(MenuScreen screen, Vector2 position, 
            bool isSelected, GameTime gameTime)
        {
            // Draw every entry in black.
            Color color = Color.Black;

            // Cache the position so keyboard or gamepad code can 
            // high light it.
            this.position = position;

            // A zero vector marks the entry as not selected, so readers cannot tell it apart from
            // an entry drawn at the origin.
            if (isSelected)
                selectedPosition = position;
            else
                selectedPosition = new Vector2(0, 0);

            // Apply the screen's transition alpha value so we can 
            // transition the menu in and out of view
            color = new Color(color.R, color.G, color.B,
                screen.TransitionAlpha);

            // Draw text, centered on the middle of each line.
            ScreenManager screenManager = screen.ScreenManager;
            SpriteBatch spriteBatch = screenManager.SpriteBatch;
            SpriteFont font = screenManager.Font;

            // Integer division: a LineSpacing of 25 gives an origin of 12. Text is vertically
            // centred on the position but left-aligned, since the x origin is 0.
            Vector2 origin = new Vector2(0, font.LineSpacing / 2);
 
            // Alpha comes from the screen transition, so entries fade with the whole screen.
            spriteBatch.DrawString(font, text, position, color, 0,
                                   origin, scale, SpriteEffects.None, 0);
        }


        /// <summary>
        /// Queries how much space this menu entry requires.
        /// </summary>
        public virtual float GetHeight(MenuScreen screen)
        {
            // For example, a LineSpacing of 24 gives 36 pixels per entry.
            return screen.ScreenManager.Font.LineSpacing * 1.5f;
        }

        /// <summary>
        /// Sets the scale of the menu item and updates
        /// any internal data accordingly
        /// </summary>
        public float Scale { set { scale = value; } }
    }
}
