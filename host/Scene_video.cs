// Scene video: the intro movie (Images/Video/Intro) on a full-view quad (VideoClass), the timed subtitles on a
// background strip with two text lines, the skip button at the top left and the fade that darkens the
// squashed quad at the end. Every object is on the main camera's Default layer; the quad is furthest back.
// The skip button's Inspector sprite is its atlas frame (skip_video), so that its Start places it by size.
using UnityEngine;
using static Make;

static class Scene_video
{
    public static void Build()
    {
        Obj("Main Camera", 0f, 0f, -10f, tag: "MainCamera").Cam(0f);

        GameObject quad = GameObject.CreatePrimitive(PrimitiveType.Quad);
        quad.name = "VideoQuadScr";
        quad.transform.position = new Vector3(0f, 0f, 10f);
        quad.With<VideoClass>();

        Obj("FadeVideo", 0f, 0f, 5f).Sprite("Images/Interface/fade").Anim("Animations/Video/FadeVideo").With<fade_video_class>();
        Obj("BgSubtitleVideo", 0f, 0f, 3f).Sprite("Images/Video/bg_subtitle").With<bg_subtitle_class>();
        Obj("TextSubTitle", 0f, 0f, 2f).Text("", 24, 0.15f).With<text_subtitle_class>();
        Obj("TextSubTitle2", 0f, 0f, 2f).Text("", 24, 0.15f).With<text_subtitle_class>();

        Texture2D frame = TPackManager.getAtlas("Images/Menu/skip_video_set").getUnityTexture("skip_video");
        GameObject skip = Obj("Btn_skip_video", 0f, 0f, 1f).Sprite(null);
        skip.GetComponent<SpriteRenderer>().sprite = Sprite.Create(frame, new Rect(0f, 0f, frame.width, frame.height), new Vector2(0.5f, 0.5f));
        skip.With<buttonfont_chang_img_behav>().With<button_scale_behav>().With<btn_skip_video_class>();
    }
}
