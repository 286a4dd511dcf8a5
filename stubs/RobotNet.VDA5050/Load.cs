// 스탠드인: 제조사의 VDA5050 메시지 라이브러리(RobotNet.VDA5050)를 대신하며, 호출되는 멤버만 둡니다.
namespace RobotNet.VDA5050.State;

/// <summary>
/// 로봇에 적재된 짐 (VDA5050 load)
/// </summary>
public class Load
{
    /// <summary>짐 고유 ID (loadId)</summary>
    public string LoadId { get; set; } = "";
}
