// Scene splash_screen: the first logo on a full-screen sprite that SplashScreen fits to the view, shows for
// the length of its clip (F_start_show_logo, ending in OnEndShowLogo) and follows with logo2, logo3…; a
// click skips to the next. Then the persist scene loads.
using static Make;

static class Scene_splash_screen
{
    public static void Build()
    {
        Obj("Main Camera", 0f, 0f, -10f, tag: "MainCamera").Cam(0f).With<main_camera_splash>();
        Obj("SplashScreen").Sprite("Images/SplashScreen/logo1", box: true)
            .Anim("Animations/SplashScreen/SplashScreen").With<SplashScreen>();
    }
}
