/*
 * Names four enemy states: walking left or right, dying facing right or left.
 */
using System;
using UnityEngine;

[System.Serializable]
public enum EnemyState {moveLeft ,  moveRight , enemyDieRight , enemyDieLeft}
