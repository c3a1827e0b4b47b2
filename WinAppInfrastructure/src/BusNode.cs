/*
 * Bus node identifiers that messages use as targets or sources, including the slots BN_APPL_1 to
 * BN_APPL_20.
 */
namespace WinAppInfrastructure{
	public enum BusNode { BN_NONE,
		BN_ANYNODE,
		BN_FILE_SYSTEM,
		BN_ERROR_ENGINE,
		BN_DEBUG_BUTTON,
		BN_DEBUG_FORM,
		BN_APPL_1,
		BN_APPL_2,
		BN_APPL_3,
		BN_APPL_4,
		BN_APPL_5,
		BN_APPL_6,
		BN_APPL_7,
		BN_APPL_8,
		BN_APPL_9,
		BN_APPL_10,
		BN_APPL_11,
		BN_APPL_12,
		BN_APPL_13,
		BN_APPL_14,
		BN_APPL_15,
		BN_APPL_16,
		BN_APPL_17,
		BN_APPL_18,
		BN_APPL_19,
		BN_APPL_20
	}
}
