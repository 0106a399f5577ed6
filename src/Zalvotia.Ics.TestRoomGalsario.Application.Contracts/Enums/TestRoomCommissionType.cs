namespace Zalvotia.Ics.TestRoomGalsario.Enums;

/// <summary>
/// 委托检测类型
/// </summary>
public enum TestRoomCommissionType : byte
{
    /// <summary>
    /// 混凝土
    /// </summary>
    Concrete,

    /// <summary>
    /// 砂浆
    /// </summary>
    Mortar,

    /// <summary>
    /// 钢筋
    /// </summary>
    SteelBar
}
