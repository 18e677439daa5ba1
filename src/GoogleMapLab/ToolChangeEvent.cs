/*
 * Declares the handler delegate type for events that carry ToolChangeEventArgs.
 */
namespace GoogleMapLab
{
    public delegate void ToolChangeEventHandler(object sender, ToolChangeEventArgs e);    
}
