/*
 * Hosts a scene control that loads a car mesh on each left click and places each copy further
 * along the X axis. It also defines a game that puts two sized sprites in its scene and aims the
 * camera at the origin.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

using Balder.Core;
using Balder.Core.Math;
using Balder.Core.Display;
using Balder.Core.Imaging;
using Balder.Core.Execution;
using Balder.Core.Input;
using Balder.Core.Objects.Geometries;
using Balder.Core.Assets;
using BC = Balder.Core;
using System.Windows.Browser;
using Balder.Core.Objects.Flat;


namespace Studio 
{
    public partial class SceneControl : UserControl
    {
        /// <summary>
        /// Next placement position. Each click copies it into the new mesh before advancing X, so
        /// meshes placed earlier keep their own positions.
        /// </summary>
        Balder.Core.Math.Coordinate pos = new Balder.Core.Math.Coordinate(0, 0, 0);
        public SceneControl()
        {
            InitializeComponent();

            this.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(SceneControl_MouseLeftButtonDown);
        }

        void SceneControl_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
           
            // The click point is measured relative to the scene element and is used only for the
            // message shown afterwards.
            Point p = e.GetPosition(SceneClass);
            this._audi = SceneClass.ContentManager.Load<Mesh>("audi.ASE");
            _audi.Position = new Balder.Core.Math.Coordinate(pos.X, pos.Y, pos.Z);
            SceneClass.Scene.AddNode(_audi);
            // Three steps of 0.3 advance X by 0.9 per click, so the first mesh sits at X 0, the
            // second at 0.9 and the third at 1.8.
            pos.X = pos.X + 0.3;
            pos.X = pos.X + 0.3;
            pos.X = pos.X + 0.3;
                 
            // Shows the click point and how many renderable nodes the scene now holds.
            MessageBox.Show(p.X.ToString() + "," + p.Y.ToString() + " " + this.SceneClass.Scene.RenderableNodes.Count.ToString());
           
        }
        
        private Mesh _audi;
    }
   
 

    public class MyGame : Game
    {
        private Mesh _audi;
        private Sprite _sprite1 = null;
        private Sprite _sprite2 = null;
        private float _audiTranslation;

        public MyGame()
        {
        }

        public override void OnInitialize()
        {

            Display.BackgroundColor = Colors.Black;
            base.OnInitialize();
        }

        public override void OnLoadContent()
        {
            Width = 700;
            Height = 700;

            _sprite2 = ContentManager.Load<Sprite>("Sky.png");
            _sprite2.Position = new Balder.Core.Math.Coordinate(50, 50, 50);
            _sprite2.Width = 100;
            _sprite2.Height = 100;
            
            _sprite1 = ContentManager.Load<Sprite>("gothic_cherry.png");
            _sprite1.Position = new Balder.Core.Math.Coordinate (0, 0, 0);
            _sprite1.Width = 10;
            _sprite1.Height = 10;
            
            Scene.AddNode(_sprite1);
            Scene.AddNode(_sprite2);

            // The camera sits at -300 on every axis and looks at the origin, where the smaller
            // sprite is placed.
            Camera.Target = Balder.Core.Math.Vector.Zero;
            Camera.Position = new Balder.Core.Math.Vector(-300, -300, -300);

            base.OnLoadContent();
        }

       

        public override void OnUpdate()
        {
           
            base.OnUpdate();
        }

    }
}
