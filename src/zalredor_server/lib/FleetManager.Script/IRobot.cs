using System.Threading;
using System.Threading.Tasks;
using RobotNet.VDA5050.InstantAction;

namespace RobotNet10.FleetManager.Script;

/// <summary>
/// 로봇 조작 및 특정 노드로의 이동 등을 정의하는 인터페이스
/// </summary>
public interface IRobot
{
    /// <summary>
    /// 로봇의 고유 ID
    /// </summary>
    string RobotId { get; }

    /// <summary>
    /// 로봇의 이름
    /// </summary>
    string Name { get; }

    /// <summary>
    /// 로봇 모델 ID
    /// </summary>
    System.Guid ModelId { get; }

    /// <summary>
    /// 맵 ID
    /// </summary>
    System.Guid? MapId { get; }

    /// <summary>
    /// 현재 로봇의 상태
    /// </summary>
    RobotState State { get; }

    /// <summary>
    /// 지정된 노드로 로봇을 이동시킵니다.
    /// </summary>
    /// <param name="nodeName">이동할 노드의 이름</param>
    /// <param name="cancellationToken">작업을 취소하기 위한 토큰</param>
    /// <returns>로봇 실행 결과</returns>
    Task<RobotResult> MoveToNode(string nodeName, CancellationToken cancellationToken);

    /// <summary>
    /// 지정된 노드로 특정 방향을 유지하며 로봇을 이동시킵니다.
    /// </summary>
    /// <param name="nodeName">이동할 노드의 이름</param>
    /// <param name="lastAngle">도착 시 로봇이 마지막으로 유지해야할 방향 (각도)</param>
    /// <param name="cancellationToken">작업을 취소하기 위한 토큰</param>
    /// <returns>로봇 실행 결과</returns>
    Task<RobotResult> MoveToNode(string nodeName, double lastAngle, CancellationToken cancellationToken);

    /// <summary>
    /// 지정된 스테이션(노드)으로 로봇을 이동시킵니다. 지정된 액션을 스테이션에 도착하면 바로 수행합니다.
    /// </summary>
    /// <param name="nodeName">이동할 스테이션(노드)의 이름</param>
    /// <param name="action">스테이션에 도달했을 때 수행할 액션 (픽/드롭/없음)</param>
    /// <param name="cancellationToken">작업을 취소하기 위한 토큰</param>
    /// <returns>로봇 실행 결과</returns>
    Task<RobotResult> MoveToStation(string nodeName, StationAction action, CancellationToken cancellationToken);

    /// <summary>
    /// 현재 이동 중인 로봇을 즉시 정지시킵니다.
    /// </summary>
    /// <returns>작업 비동기 작업</returns>
    Task AbortMovement();

    /// <summary>
    /// 로봇에게 인스턴트 액션을 실행시킵니다.
    /// </summary>
    /// <param name="action">실행할 VDA5050 액션</param>
    /// <param name="cancellationToken">작업을 취소하기 위한 토큰</param>
    /// <returns>로봇 실행 결과</returns>
    Task<RobotResult> Execute(Action action, CancellationToken cancellationToken);
}
