// Several of the project's own types are declared in namespaces that most of their callers
// don't import; these make them visible to the whole tree.
global using VelvaLin;
global using Norrarix;
global using Norrarix.Common;
global using Norrarix.Coordinate;
global using Norrarix.UI.Dialog;
global using PeldaNor;
global using GeoSerial;
