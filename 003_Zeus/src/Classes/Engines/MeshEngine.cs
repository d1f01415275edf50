/*
 * Declares mesh operations (create by a type string, edit vertices, light, texture, delete); every
 * body is empty, so each call returns without effect.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Zeus.Classes.Engines
{
    public class MeshEngine
    {
        #region Mesh Methods

        public void Create(string Type)
        {
        }

        public void EditVertices()
        {
        }

        public void Delete()
        {
        }

          public void EditLight()
          {
          }

          public void EditTexture()
          {
          }

        #endregion
    }
}
