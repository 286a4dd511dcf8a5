namespace RobotNet10.FleetManager.Script;

/// <summary>
/// 스테이션 도달 시 수행할 액션 유형
/// </summary>
public enum StationAction
{
    /// <summary>픽(물건을 집어옴)</summary>
    Pick,
    /// <summary>드롭(물건을 내려놓음)</summary>
    Drop,
    /// <summary>액션 없음</summary>
    None
}
