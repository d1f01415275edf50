/*
 * Extends a mesh with helpers that rotate, move or scale it along a chosen axis by writing a new
 * World matrix.
 */
using System;
using System.Windows.Media;

using Balder.Core;
using Balder.Core.Display;
using Balder.Core.Imaging;
using Balder.Core.Execution;
using Balder.Core.Input;
using Balder.Core.Objects.Geometries;
using Balder.Core.Assets;
using Balder.Core.Objects.Flat;
using BM = Balder.Core.Math;


namespace Studio
{
    public class ZeusMesh : Mesh
    {
       
   
        public ZeusMesh(IAssetLoaderService assetLoaderService)
        {
            
        }
        /// <summary>
        /// Each helper replaces World, so only the latest rotation, translation or scale is in
        /// effect.
        /// </summary>
        public void CreateRotation(float angle, Axis axis)
        {
            if (axis == Axis.X)
                World = BM.Matrix.CreateRotationX(angle);
            if (axis == Axis.Y)
                World = BM.Matrix.CreateRotationY(angle);
            if (axis == Axis.Z)
                World = BM.Matrix.CreateRotationZ(angle);
        }

        /// <summary>
        /// Moves Position cumulatively, then builds World from the whole new position: Position.X 2
        /// plus value 3 gives a translation to X 5.
        /// </summary>
        public void CreateTranslation(float value, Axis axis)
        {
            if (axis == Axis.X)
                Position.X += value;
            if (axis == Axis.Y)
                Position.Y += value;
            if (axis == Axis.Z)
                Position.Z += value;
            BM.Vector vec = new BM.Vector((float)Position.X,(float)Position.Y,(float)Position.Z);
            World = BM.Matrix.CreateTranslation(vec);
        }
        /// <summary>
        /// Scale compounds across calls, so value 2 applied twice yields four times the starting
        /// scale on every axis.
        /// </summary>
        public void CreateScale(float value)
        {
            Scale.X *= value;
            Scale.Y *= value;
            Scale.Z *= value;

            World = BM.Matrix.CreateScale(Scale);
        }

    }

    public enum Axis
    {
        X,Y,Z 
    }
}
