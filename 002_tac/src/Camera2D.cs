/*
 * Keeps a 2D view that follows a tracked physics body at close zoom, and eases back to a home view
 * when zoomed out or when the game is over. The first values assigned through Position and Zoom
 * become that home view. Update moves the live values toward their targets on each call.
 * CameraMatrix maps world to screen, and ToWorldLocation maps screen back to world.
 */
using Microsoft.Xna.Framework;
using FarseerGames.FarseerPhysics.Dynamics;

namespace tac
{
    public class Camera2D
    {
        // Camera/world position
        private Vector2 position = new Vector2(768f, -550f);
        private Vector2 origPosition = new Vector2(768f, -550f);
        private Vector2 targetPosition = new Vector2(768f, -550f);
        private float zoom = Constants.MIN_ZOOM;
        private float origZoom = Constants.MIN_ZOOM;
        private float targetZoom = Constants.MIN_ZOOM;

        private const float transitionSpeed = 0.01f;
        private float transition;
        private bool transitioning;

        /// <summary>
        /// Each flag stays true until the first assignment through its property, so only that first
        /// value is recorded as the home view.
        /// </summary>
        private bool positionUnset = true;
        private bool zoomUnset = true;

        private Body trackingBody;

        // Size of the viewing volume
        Vector2 size = new Vector2(Constants.SCREEN_WIDTH, Constants.SCREEN_HEIGHT);

        private Vector2 minPosition = new Vector2(430f, -1000f);
        private Vector2 maxPosition = new Vector2(1800f, 320f);
        private TurnManager turnManager;
        public bool ZoomOut { get; set; }

        // Constructor
        public Camera2D(Vector2 size, TurnManager turnManager)
        {
            this.size = size;
            this.turnManager = turnManager;
            ZoomOut = false;
        }

        public Vector2 Position
        {
            get { return position; }
            set
            {
                if (positionUnset)
                {
                    origPosition = value;
                    positionUnset = false;
                }
                // The target is set as well, so Update has nothing to ease toward and the jump is
                // immediate.
                position = value;
                targetPosition = value;
            }
        }

        public float Zoom
        {
            get { return zoom; }
            set
            {
                if (zoomUnset)
                {
                    origZoom = value;
                    zoomUnset = false;
                }
                zoom = value;
                targetZoom = value;
            }
        }

        public Matrix CameraMatrix
        {
            // A world point at position lands on the screen centre: it is shifted to the origin,
            // scaled by zoom, then moved by half the view size. For example, at zoom 2 a point 10
            // units right of position shows 20 pixels right of centre.
            get
            {
                // To add others, simply multiply them at the end
                return Matrix.Identity *
                    Matrix.CreateTranslation(new Vector3(-position, 0f)) *
                    Matrix.CreateScale(zoom) *
                    Matrix.CreateTranslation(new Vector3(size / 2f, 0f));
            }
        }

        public Body TrackingBody
        {
            get { return this.trackingBody; }
            set { this.trackingBody = value; }
        }

        // Update
        public void Update(
            Microsoft.Xna.Framework.Input.MouseState inputCurrent,
            Microsoft.Xna.Framework.Input.MouseState inputPrevious, bool gameOver)
        {
            // These offsets place the tracked body away from the centre of the view, and they
            // depend on whose turn it is.
            int sideScroll, vertScroll;
            if (turnManager.GetPlayerTurn().ID == 0)
            {
                sideScroll = 250;
                vertScroll = 500;
            }
            else
            {
                sideScroll = 300;
                vertScroll = 500;
            }

            if (ZoomOut || gameOver)
            {
                targetZoom = origZoom;
                targetPosition = origPosition;
            }
            else
            {
                targetZoom = Constants.MAX_ZOOM;
                if (trackingBody != null)
                {
                    // Example for player 0: a body at (500, 0) gives (250, -500), and the clamp to
                    // the min/max box raises X to 430, giving (430, -500).
                    targetPosition = Vector2.Clamp(new Vector2(trackingBody.Position.X - sideScroll, trackingBody.Position.Y - vertScroll), minPosition, maxPosition);
                }
            }
            if (!transitioning)
            {
                if (trackingBody != null)
                {
                    targetZoom = Constants.MAX_ZOOM;
                    targetPosition = Vector2.Clamp(new Vector2(trackingBody.Position.X - sideScroll, trackingBody.Position.Y - vertScroll), minPosition, maxPosition);
                }
                if (ZoomOut || gameOver)
                {
                    // Starting a transition drops the tracked body, so the camera keeps aiming at
                    // the home view rather than returning to the body.
                    this.transitioning = true;
                    targetPosition = origPosition;
                    targetZoom = origZoom;
                    this.trackingBody = null;
                }
            }
            else if (transition < 1)
            {
                transition += transitionSpeed;
            }
            // A transition ends after about 100 calls at 0.01 each, or at once when the view
            // already sits exactly at home.
            if(transition >= 1 || (position == origPosition && zoom == origZoom))
            {
                transition = 0;
                this.transitioning = false;
            }

            // Each call covers the same eased fraction of the remaining distance, so the camera
            // approaches its target ever more slowly.
            position = Vector2.SmoothStep(position, targetPosition, Constants.CAMERA_SPEED);
            zoom = MathHelper.SmoothStep(zoom, targetZoom, Constants.CAMERA_SPEED);
        }

        public Vector2 ToWorldLocation(Vector2 position)
        {
            // Maps a screen point back into the world by inverting the whole camera transform.
            return Vector2.Transform(position, Matrix.Invert(CameraMatrix));
        }
    }
}
