namespace WebAccessCNC.DeviceSetting
{
    /// <summary>
    /// FrmDevice 的動作：新增或修改裝置
    /// </summary>
    public enum DeviceAction
    {
        Add,
        Update
    }
}
