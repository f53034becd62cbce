namespace DT_171H
{
    /// <summary>
    /// 设备信息（MainForm.classdev 的类型）
    /// </summary>
    public class ClassDevice
    {
    }
}
