/*
 * Declares three string-taking scripting operations with empty bodies and no shared state, so each
 * call returns at once.
 */
using System;
using System.Windows;
using System.Windows.Controls;


namespace Zeus.Classes.Engines
{
    public class ScriptingEngine
    {

        public void DragDropObject(string Type)
        {
        }

        public void Intillisence(string Value)
        {
        }

        public void EditProperty(string Value)
        {
      
        }
    }
}
