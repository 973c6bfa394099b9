namespace WebAccessCNC
{
    /// <summary>
    ///  取得 保養資料
    /// </summary>
    public class MaintDataInput : BaseAPIInput
    {
        public MaintDataInput()
        {

        }
    }
}
