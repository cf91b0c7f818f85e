// The device namespace that TrackProgressionMarker.cs names; nothing from it is used.
namespace Torrimex.Navsuite.Common.Device.Compact30
{
}
