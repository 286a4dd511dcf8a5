using RobotNet.VDA5050.State;

namespace RobotNet10.FleetManager.Script;

/// <summary>
/// 로봇의 현재 상태 정보를 나타내는 레코드
/// </summary>
/// <param name="IsReady">로봇 준비 상태</param>
/// <param name="Voltage">배터리 전압</param>
/// <param name="Loads">적재된 짐 정보 배열</param>
/// <param name="IsCharging">충전 중 여부</param>
/// <param name="X">로봇의 X 좌표</param>
/// <param name="Y">로봇의 Y 좌표</param>
/// <param name="Theta">로봇의 방향 (각도)</param>
public record RobotState(bool IsReady, double Voltage, Load[] Loads, bool IsCharging, double X, double Y, double Theta);
