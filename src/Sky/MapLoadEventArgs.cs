/*
 * Carries no data and only marks a MapLoad notification, which Map raises after a center, zoom or
 * pan change.
 */
namespace Sky
{
    using System;

    public class MapLoadEventArgs : EventArgs
    {
    }
}
