namespace WebAccessCNC.DeviceSetting
{
    /// <summary>
    /// VELVITRA 控制器的驅動 (controller.xml 中 VELVITRA 的 Controller value)
    /// </summary>
    public enum VelvitraType
    {
        LSV2,
        LSV2_640
    }
}
