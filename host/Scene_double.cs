// Scene double: the red/black gamble on the stake of the double offer. bg_double_class (the scene's class, on
// the background) with its three value fields and their labels, the red, black and take buttons, and the card
// back the red and black buttons turn over. ManagerMoneyControl makes the drawn card in front of the back and
// the history row of the last cards at the top left (y 2.75, x −6.25..−1.65).
using UnityEngine;
using static Make;

static class Scene_double
{
    public static void Build()
    {
        Obj("Main Camera", 0f, 0f, -10f, tag: "MainCamera").Cam(0f);
        GameObject back = Obj("card_back", -2.4f, -0.2f, 95f).Sprite("Images/Double/card_back").With<card_back_class>();

        Obj("text_previous_steps_double", -6.3f, 3.3f, 90f).Text("", 24, anchor: TextAnchor.MiddleLeft).With<text_previous_steps_double_class>();
        Obj("text_in_money_double", 0.2f, 1.6f, 90f).Text("", 26, anchor: TextAnchor.MiddleLeft).With<text_in_money_double_class>();
        Obj("text_double_money_double", 0.2f, 0.9f, 90f).Text("", 26, anchor: TextAnchor.MiddleLeft).With<text_double_money_double_class>();
        Obj("text_step_money_double", 0.2f, 0.2f, 90f).Text("", 26, anchor: TextAnchor.MiddleLeft).With<text_step_money_double_class>();
        GameObject inMoney = Obj("value_in_double", 3.4f, 1.6f, 90f).Text("0", 30).With<value_in_double_class>();
        GameObject doubleMoney = Obj("value_double_double", 3.4f, 0.9f, 90f).Text("0", 30);
        GameObject step = Obj("value_step_double", 3.4f, 0.2f, 90f).Text("0", 30);

        Obj("btn_red_double", 0.8f, -1.4f, 90f).Sprite(null).With<buttonfont_chang_img_behav>().With<button_scale_behav>()
            .With<btn_red_double_class>(b => b.PCardBackObj = back);
        Obj("btn_black_double", 3.2f, -1.4f, 90f).Sprite(null).With<buttonfont_chang_img_behav>().With<button_scale_behav>()
            .With<btn_black_double_class>(b => b.PCardBackObj = back);
        Obj("btn_take_double", 2f, -2.6f, 90f).Sprite(null).With<buttonfont_chang_img_behav>().With<button_scale_behav>().With<btn_take_double_class>();

        Obj("bg_double", 0f, 0f, 100f).Sprite("Images/Double/bg_double", box: true).With<bg_double_class>(b =>
        {
            b.PValue_in_moneyObj = inMoney; b.PValue_double_moneyObj = doubleMoney; b.PValue_step_moneyObj = step;
        });
    }
}
