/*
 * Sets up one robot model for the RobotCalc base calculator. The subclass adds no behaviour of its
 * own. Its constructor only assigns a descriptive label and fixed literal values into the
 * inherited RbtDa parameter set.
 */
using RobotCalc;

namespace SELVATEC
{
    public class SELVATEC6700_LeanID_145_320_Robot : RobotCalc.RobotCalc
	{
		/// <summary>
		/// C# runs the base constructor first, so these assignments replace any defaults it set.
		/// </summary>
		public SELVATEC6700_LeanID_145_320_Robot()
		{

		_rbInfo = "SELVATEC 6700 -145/3.20 LeanID";
		RbtDa.L_tilthus		= 0.35000000000000;
		RbtDa.T5a_stat		= 1203.46137000000000;
		RbtDa.T6b_stat		= 503.73172800000000;
		RbtDa.T6c_stat		= 567.09255600000004;
		RbtDa.Acc5a		= 20.00000000000000;
		RbtDa.Acc6b		= 8.00000000000000;
		RbtDa.Acc6c		= 11.00000000000000;
		RbtDa.phi5		= 45.00000000000000;
		RbtDa.J0_xy		= 15.00000000000000;
		RbtDa.J0_z		= 15.00000000000000;
		RbtDa.T5a_acc		= 3397.19156562305000;
		RbtDa.T6b_acc		= 633.60700204761705;
		RbtDa.T6c_acc		= 840.31517694801201;
		RbtDa.phi3		= 12.00000000000000;
		RbtDa.L3		= 1.59928239233214;
		RbtDa.T3_arm		= 1968.43376779910669;
		RbtDa.T3_arm_limit		= 0.00000000000000;
		RbtDa.T3_max		= 5378.67544805699987;
		RbtDa.L_uarm		= 1.28000000000000;
		RbtDa.phi2a		= 44.00000000000000;
		RbtDa.T2a_damp		= -4510.54476274822466;
		RbtDa.T2a_arm		= 5886.16607870244104;
		RbtDa.T2a_arm_limit		= 0.00000000000000;
		RbtDa.T2a_max		= 6206.63642026737338;
		RbtDa.phi2b		= -65.00000000000000;
		RbtDa.T2b_damp		= 6329.45387658197651;
		RbtDa.T2b_arm		= -3208.34595722436014;
		RbtDa.T2b_arm_limit		= 0.00000000000000;
		RbtDa.T2b_max		= 4907.95851040584978;
		// T2_max repeats T2a_max, the larger of T2a_max (6206.64) and T2b_max (4907.96). Because
		// it is a literal, it does not follow either of them if they are edited.
		RbtDa.T2_max		= 6206.63642026737338;
		RbtDa.J5_max		= 250.00000000000000;
		RbtDa.J6_max		= 185.00000000000000;
		RbtDa.THW_max		= 180.00000000000000;
		RbtDa.THW_min		= 20.00000000000000;
		RbtDa.wrist_THW_max_0		= 0.00000000000000;
		RbtDa.wrist_THW_max_5		= 0.00000000000000;
		RbtDa.wrist_THW_max_20		= 0.00000000000000;
		RbtDa.wrist_phi_min		= 0.0174532925199433;
		RbtDa.wrist_Mmax_tilt		= 173.00000000000000;
		// wrist_T6_tilt, wrist_T5_tilt, wrist_Tacc5_tilt and wrist_Tacc6_tilt repeat T6b_stat,
		// T5a_stat, T5a_acc and T6b_acc as separate literals, so editing one copy leaves the other
		// unchanged.
		RbtDa.wrist_T6_tilt		= 503.73172800000000;
		RbtDa.wrist_T5_tilt		= 1203.46137000000000;
		RbtDa.wrist_T3_tilt		= 3410.24168025789872;
		RbtDa.wrist_T2a_tilt		= 4831.01510431315224;
		RbtDa.wrist_T2b_tilt		= 1786.85059104823064;
		RbtDa.wrist_Mcent_max		= 1083.11523300000005;
		RbtDa.wrist_Tacc5_tilt		= 3397.19156562305000;
		RbtDa.wrist_Tacc6_tilt		= 633.60700204761705;
		RbtDa.wrist_reach		= 3.20000000000000;
		RbtDa.wrist_hast_ax1		= 100.00000000000000;
		RbtDa.wrist_hast_procent		= 1.00000000000000;
		RbtDa.wrist_Jlimit_5		= 275.00000000000000;
		RbtDa.wrist_Jlimit_6		= 250.00000000000000;
		RbtDa.wrist_acc5_tilt		= 2.42000000000000;
		RbtDa.wrist_acc6_tilt		= 2.00000000000000;
		// wrist_phi2a and wrist_phi2b likewise copy phi2a (44) and phi2b (-65) by value.
		RbtDa.wrist_phi2a		= 44.00000000000000;
		RbtDa.wrist_phi2b		= -65.00000000000000;
		RbtDa.wrist_L3_2b		= 1.60387120526064;
		RbtDa.T4_stat		= 1225.04337000000008;
		RbtDa.Lof_oarm		= 0.20000000000000;
		}
	}
} //namespace
