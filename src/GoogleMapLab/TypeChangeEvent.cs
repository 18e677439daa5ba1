/*
 * Declares the handler delegate type for events that carry TypeChangeEventArgs.
 */
namespace GoogleMapLab
{
    public delegate void TypeChangeEventHandler(object sender, TypeChangeEventArgs e);    
}
