namespace RobotNet10.FleetManager.Script;

/// <summary>
/// 로봇 실행 결과를 나타내는 레코드
/// </summary>
/// <param name="IsSuccess">작업 성공 여부</param>
/// <param name="Message">결과 메시지</param>
public record RobotResult(bool IsSuccess, string Message);
