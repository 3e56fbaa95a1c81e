/*
 * Each frame re-aims this object's NavMeshAgent at target's current position, so the path follows
 * a moving target.
 */
using UnityEngine;

public class MoveToTarget : MonoBehaviour
{
	public Transform target;
	private NavMeshAgent agent;//＜navmeshagent型変数、 agent＞を宣言

	void Start()
	{
		agent = GetComponent<NavMeshAgent>();//＜GetComponent()メソッドで取得したNavmeshAgentコンポーネントを代入＞して初期化
	}

	void Update()
	{
		agent.SetDestination(target.position);
	}
}
