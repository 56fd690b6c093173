namespace CamShop.Model
{
    /// <summary>
    /// 软件信息
    /// </summary>
    public class SoftwareModel
    {
        /// <summary>
        /// 软件名称，主窗口标题
        /// </summary>
        public string Soft_Name { get; set; } = "CamShop";
    }
}
