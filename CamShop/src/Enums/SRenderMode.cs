namespace CamShop.Enums
{
    /// <summary>
    /// 视频渲染方式
    /// </summary>
    public enum SRenderMode
    {
        /// <summary>
        /// Direct3D，主窗口的默认方式
        /// </summary>
        Direct3D,

        /// <summary>
        /// SDL2，主窗口只承载视频
        /// </summary>
        SDL2
    }
}
