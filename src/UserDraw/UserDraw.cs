namespace TelroZo.UserDraw
{
    // FormA428SWJ2PW1R が using している描画部品の名前空間(この製品では部品なし)
}
