/*
 * State enumerations for how the logger is reached (USB HID or Bluetooth), what the user is doing,
 * which Bluetooth adapter command was last sent, and which adapter reply has arrived.
 */
namespace DT_171H
{
    /// <summary>
    /// 连接方式
    /// </summary>
    public enum CONNECTTYPE
    {
        CON_USB_HID,
        CON_BLUETOOTH
    }

    /// <summary>
    /// 当前操作
    /// </summary>
    public enum ACTIVE_STATUS
    {
        ACTIVE_NONE,
        ACTIVE_SETTING
    }

    /// <summary>
    /// 蓝牙连接过程（发送的命令）
    /// </summary>
    public enum BLUETOOTH_CONNECT_STATUS
    {
        /// <summary>
        /// Declared in the same order as the commands in ClassBluetooth4: DeviceInit, four GetParam
        /// reads, discovery, link request, then the characteristic write.
        /// </summary>
        PROCESS_GAP_None,
        PROCESS_GAP_DeviceInit,
        PROCESS_GAP_GetParam1,
        PROCESS_GAP_GetParam2,
        PROCESS_GAP_GetParam3,
        PROCESS_GAP_GetParam4,
        PROCESS_GAP_DeviceDiscoveryRequest,
        PROCESS_GAP_EstablishLinkRequest,
        PROCESS_GATT_WriteCharValue,
        PROCESS_Succeed,
        PROCESS_Other
    }

    /// <summary>
    /// 蓝牙接收状态（收到的回复）
    /// </summary>
    public enum BLUETOOTH_REV_STATUS
    {
        /// <summary>
        /// Some commands expect two replies, such as the command status and the DeviceInitDone
        /// event, hence paired members like REV_DeviceInit1 and REV_DeviceInit2.
        /// </summary>
        REV_None,
        REV_Start,
        REV_DeviceInit1,
        REV_DeviceInit2,
        REV_GetParam1,
        REV_GetParam2,
        REV_GetParam3,
        REV_GetParam4,
        REV_DeviceDiscoveryRequest1,
        REV_DeviceDiscoveryRequest2,
        REV_DeviceDiscoveryRequest_Timeout,
        REV_HCI_ExtentionCommandStatus,
        REV_GAP_EstablishLink,
        REV_GAP_LinkParamUpdate,
        REV_GAP_EstablishFailed,
        REV_GATT_WriteCharValue,
        REV_GATT_WriteRsp
    }
}
