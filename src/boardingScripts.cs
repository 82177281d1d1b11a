/*
 * Shared enums: wheel drive roles, declared twice under two names, terrain feature kinds and jump
 * movement-transfer modes.
 */
using UnityEngine;

[System.Serializable]
public enum wheelType
{
	Steer,
	SteerAndMotor,
	Motor,
	JustAWheel
}

[System.Serializable]
public enum wheelTypes
{
	Steer,
	SteerAndMotor,
	Motor,
	JustAWheel
}

[System.Serializable]
public enum FeatureType
{
	Mountains,
	Hills,
	Plateaus
}

[System.Serializable]
public enum MovementTransferOnJump
{
	None,
	InitTransfer,
	PermaTransfer,
	PermaLocked
}
