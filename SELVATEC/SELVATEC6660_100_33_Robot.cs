/*
 * Builds one fixed robot description: the constructor writes constants into the inherited RbtDa
 * fields and a model label into _rbInfo, with no input or branching.
 */
namespace SELVATEC
{
	/// <summary>
	/// Supplies the fixed limits for the SELVATEC6660-100/3.3 arm; the shared calculation comes from
	/// RobotCalc.
	/// </summary>
	public class SELVATEC6660_100_33_Robot : RobotCalcPST.RobotCalc
	{
		/// <summary>
		/// Because base() runs first, every value assigned below replaces whatever the base
		/// constructor left in those fields.
		/// </summary>
		public SELVATEC6660_100_33_Robot() : base()
		{
			_rbInfo="SELVATEC6660-100/3.3";
			RbtDa.L_tilthus = 0.2;
			RbtDa.T5a_stat = 918.436725;
			RbtDa.T6b_stat = 435.41685;
			RbtDa.T6c_stat = 472.49865;
			RbtDa.Acc5a = 8;
			RbtDa.Acc6b = 8;
			RbtDa.Acc6c = 11;
			RbtDa.phi5 = 45;
			RbtDa.J0_xy = 15.0;
			RbtDa.J0_z = 15.0;
			RbtDa.T5a_acc = 1704.38457033826;
			RbtDa.T6b_acc = 638.022551277886;
			RbtDa.T6c_acc = 839.354192516489;
			RbtDa.phi3 = 21;
			RbtDa.L3 = 1.73924346458852;
			RbtDa.T3_arm = 1961.94866671861;
			// T3_arm_limit, T2a_arm_limit and T2b_arm_limit are all set to 0 here.
			RbtDa.T3_arm_limit = 0;
			RbtDa.T3_max = 4269.51334124396;
			RbtDa.L_uarm = 1.28;
			RbtDa.phi2a = 64.0;
			RbtDa.T2a_damp = -3059.27547567257;
			RbtDa.T2a_arm = 5454.04852221782;
			RbtDa.T2a_arm_limit = 0;
			RbtDa.T2a_max = 3861.95006701927;
			RbtDa.phi2b = -42.0;
			RbtDa.T2b_damp = 2721.21817693963;
			RbtDa.T2b_arm = -3989.14182260534;
			RbtDa.T2b_arm_limit = 0;
			RbtDa.T2b_max = -2360.20174139621;
			// T2_max repeats T2a_max, whose magnitude exceeds T2b_max's (3861.95 against 2360.20).
			RbtDa.T2_max = 3861.95006701927;
			RbtDa.J5_max = 250.0;
			RbtDa.J6_max = 185.0;
			RbtDa.THW_max = 115.0;
			RbtDa.THW_min = 20.0;
			RbtDa.wrist_THW_max_0 = 0.0;
			RbtDa.wrist_THW_max_5 = 0.0;
			RbtDa.wrist_THW_max_20 = 0.0;
			// The value equals π/180, while the other phi fields hold whole numbers such as 45, 21
			// and 64.
			RbtDa.wrist_phi_min = 0.0174532925199433;
			RbtDa.wrist_Mmax_tilt = 132.0;
			// wrist_T6_tilt, wrist_Tacc5_tilt, wrist_Tacc6_tilt, wrist_phi2a and wrist_phi2b copy
			// T6b_stat, T5a_acc, T6b_acc, phi2a and phi2b exactly.
			RbtDa.wrist_T6_tilt = 435.41685;
			RbtDa.wrist_T5_tilt = 1002.014466975;
			RbtDa.wrist_T3_tilt = 2390.15122680294;
			RbtDa.wrist_T2a_tilt = 1640.98106751479;
			RbtDa.wrist_T2b_tilt = -1221.67103937857;
			RbtDa.wrist_Mcent_max = 872.412595797395;
			RbtDa.wrist_Tacc5_tilt = 1704.38457033826;
			RbtDa.wrist_Tacc6_tilt = 638.022551277886;
			RbtDa.wrist_reach = 3.35;
			RbtDa.wrist_hast_ax1 = 100.0;
			RbtDa.wrist_hast_procent = 1;
			RbtDa.wrist_Jlimit_5 = 275;
			RbtDa.wrist_Jlimit_6 = 250;
			RbtDa.wrist_acc5_tilt = 2.42;
			RbtDa.wrist_acc6_tilt = 2;
			RbtDa.wrist_phi2a = 64.0;
			RbtDa.wrist_phi2b = -42.0;
			RbtDa.wrist_L3_2b = 1.7510169427126;
			// T4_stat repeats T5a_stat.
			RbtDa.T4_stat = 918.436725;
			RbtDa.Lof_oarm = 0.28;
		}
	}
}
