using System.Collections.Generic;
using System.Threading.Tasks;

namespace RobotNet10.FleetManager.Script;

/// <summary>
/// 플릿 관리자에서 로봇 상태 조회 및 검색을 위한 인터페이스
/// </summary>
public interface IRobotManager
{
    /// <summary>
    /// ID를 기반으로 로봇 인스턴스를 가져옵니다.
    /// </summary>
    /// <param name="robotId">로봇 ID</param>
    /// <returns>로봇 인터페이스 비동기 작업</returns>
    Task<IRobot> GetRobotById(string robotId);

    /// <summary>
    /// ID를 기반으로 로봇의 현재 상태를 가져옵니다.
    /// </summary>
    /// <param name="robotId">로봇 ID</param>
    /// <returns>로봇 상태 레코드 비동기 작업</returns>
    Task<RobotState> GetRobotState(string robotId);

    /// <summary>
    /// 레이아웃 정보와 모델 이름을 기준으로 로봇을 검색합니다.
    /// </summary>
    /// <param name="layout">맵 이름</param>
    /// <param name="version">버전</param>
    /// <param name="level">레벨</param>
    /// <param name="model">로봇 모델</param>
    /// <returns>검색된 로봇 아이디 목록 비동기 작업</returns>
    Task<IEnumerable<string>> SearchRobots(string layout, string version, string level, string model);

    /// <summary>
    /// 레이아웃 정보와 모델 이름, 조건식을 기준으로 로봇을 검색합니다.
    /// </summary>
    /// <param name="layout">맵 이름</param>
    /// <param name="version">버전</param>
    /// <param name="level">레벨</param>
    /// <param name="model">로봇 모델</param>
    /// <param name="expr">로봇 상태 필터링 조건식</param>
    /// <returns>검색된 로봇 아이디 목록 비동기 작업</returns>
    Task<IEnumerable<string>> SearchRobots(string layout, string version, string level, string model, System.Linq.Expressions.Expression<System.Func<RobotState, bool>> expr);

    /// <summary>
    /// ID를 기반으로 로봇 작업의 현재 진행 상태를 가져옵니다.
    /// </summary>
    /// <param name="robotId">로봇 ID</param>
    /// <returns>로봇 작업 상태 비동기 작업</returns>
    Task<RobotOrderStatus> GetRobotOrderStatus(string robotId);
}

/// <summary>
/// 로봇 작업의 진행 상태 구분
/// </summary>
public enum RobotOrderStatus
{
    /// <summary>작업 오류 발생</summary>
    IsError,
    /// <summary>작업 완료</summary>
    IsCompleted,
    /// <summary>작업 처리 중</summary>
    IsProccessing,
    /// <summary>작업 취소</summary>
    IsCanceled,
    /// <summary>비어있음</summary>
    Empty
}
