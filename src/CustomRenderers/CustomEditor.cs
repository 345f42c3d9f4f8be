/*
 * A subclass of Editor that adds no members, so it behaves exactly like Editor.
 */
namespace GalroFen.CustomRenderers;

public class CustomEditor : Editor
{
}
