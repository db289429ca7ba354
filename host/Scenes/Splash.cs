// The splash scene (build index 0): the studio's logo, which moves on to the map after 3 s.
static partial class Scenes
{
    public static void Splash()
    {
        Build.Camera();
        Build.Obj("OBTAVEL").AddComponent<OBTAVEL>();
    }
}
