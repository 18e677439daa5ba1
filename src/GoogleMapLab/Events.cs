/*
 * Declares the three event signatures that Maps raises: load finished, tool changed and source
 * type changed. Each comes with an EventArgs subclass that carries no data beyond the sender.
 */
using System;

namespace GoogleMapLab
{
    public delegate void LoadEventHandler(object sender, LoadEventArgs LoadEvent);
    public delegate void ToolChangeEventHandler(object sender, ToolChangeEventArgs e);
    public delegate void TypeChangeEventHandler(object sender, TypeChangeEventArgs e);

    public class LoadEventArgs : EventArgs
    {
        public LoadEventArgs()
        { }
    }

    public class ToolChangeEventArgs : EventArgs
    {
        public ToolChangeEventArgs()
        { }
    }

    public class TypeChangeEventArgs : EventArgs
    {
        public TypeChangeEventArgs()
        { }
    }
}
