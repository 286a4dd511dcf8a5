// 스탠드인: 제조사의 VDA5050 메시지 라이브러리(RobotNet.VDA5050)를 대신하며, 호출되는 멤버만 둡니다.
namespace RobotNet.VDA5050.InstantAction;

/// <summary>
/// 로봇에게 보내는 VDA5050 액션
/// </summary>
public class Action
{
    /// <summary>액션 종류 (actionType)</summary>
    public string ActionType { get; set; } = "";

    /// <summary>액션 고유 ID (actionId)</summary>
    public string ActionId { get; set; } = "";
}
