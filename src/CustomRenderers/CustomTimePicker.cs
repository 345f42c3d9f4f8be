/*
 * A subclass of TimePicker that adds no members, so it behaves exactly like TimePicker.
 */
namespace GalroFen.CustomRenderers;

public class CustomTimePicker : TimePicker
{
}
