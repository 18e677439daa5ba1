/*
 * Declares the handler delegate type for events that carry LoadEventArgs.
 */
namespace GoogleMapLab
{
    public delegate void LoadEventHandler(object sender, LoadEventArgs e);
}
