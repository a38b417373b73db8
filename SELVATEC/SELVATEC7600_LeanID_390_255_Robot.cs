/*
 * Defines one fixed robot model for the inherited RobotCalc calculations: the constructor sets a
 * descriptive label and fills the inherited RbtDa record with constants, computing nothing itself.
 */
using RobotCalc;
using RobotInterface;

namespace SELVATEC
{
	public class SELVATEC7600_LeanID_390_255_Robot : RobotCalc.RobotCalc
	{
		#region Initialization

		/// <summary>
		/// Every instance receives identical values, so editing a constant here changes this model
		/// for all code that reads RbtDa.
		/// </summary>
		public SELVATEC7600_LeanID_390_255_Robot()
		{
			_rbInfo = "SELVATEC 7600-390/2.55 LeanID";

			#region Robot data

			// Robot data
			RbtDa.L_tilthus = 0.404;
			RbtDa.T5a_stat = 2937.82032;
			RbtDa.T6b_stat = 1174.5880875;
			RbtDa.T6c_stat = 1350.10125;
			RbtDa.Acc5a = 8;
			RbtDa.Acc6b = 8;
			RbtDa.Acc6c = 11;
			RbtDa.phi5 = 45;
			RbtDa.J0_xy = 35;
			RbtDa.J0_z = 35;
			RbtDa.T5a_acc = 4312.30588617963;
			RbtDa.T6b_acc = 1423.06428927219;
			RbtDa.T6c_acc = 1907.36887416343;
			RbtDa.phi3 = 12;
			RbtDa.L3 = 1.06722929535983;
			RbtDa.T3_arm = 2335.23864614386;
			RbtDa.T3_arm_limit = 0;
			RbtDa.T3_max = 9488.18761620586;
			RbtDa.L_uarm = 1.075;
			RbtDa.phi2a = 37;
			RbtDa.T2a_damp = -6175.9;
			RbtDa.T2a_arm = 6955.75868715964;
			RbtDa.T2a_arm_limit = 0;
			RbtDa.T2a_max = 10619.5188136386;
			RbtDa.phi2b = -60;
			RbtDa.T2b_damp = 9916.3;
			RbtDa.T2b_arm = -4540.78096251693;
			RbtDa.T2b_arm_limit = 0;
			RbtDa.T2b_max = 8791.37405155211;
			// Equals the larger of T2a_max (10619.52) and T2b_max (8791.37), so it has to be kept
			// in step with those two.
			RbtDa.T2_max = 10619.5188136386;
			RbtDa.J5_max = 500;
			RbtDa.J6_max = 315;
			RbtDa.THW_max = 500;
			RbtDa.THW_min = 50;
			RbtDa.wrist_THW_max_0 = 0;
			RbtDa.wrist_THW_max_5 = 0;
			RbtDa.wrist_THW_max_20 = 0;
			// Equals π/180, one degree expressed in radians.
			RbtDa.wrist_phi_min = 0.0174532925199433;
			RbtDa.wrist_Mmax_tilt = 505;
			// Same value as T6b_stat.
			RbtDa.wrist_T6_tilt = 1174.5880875;
			RbtDa.wrist_T5_tilt = 2350.256256;
			RbtDa.wrist_T3_tilt = 6447.74200795854;
			RbtDa.wrist_T2a_tilt = 9839.66012647896;
			RbtDa.wrist_T2b_tilt = 3415.85501406904;
			RbtDa.wrist_Mcent_max = 1468.91016;
			// Same values as T5a_acc and T6b_acc; keep each pair equal when changing either.
			RbtDa.wrist_Tacc5_tilt = 4312.30588617963;
			RbtDa.wrist_Tacc6_tilt = 1423.06428927219;
			RbtDa.wrist_reach = 2.550;
			RbtDa.wrist_hast_ax1 = 75;
			RbtDa.wrist_hast_procent = 1;
			RbtDa.wrist_Jlimit_5 = 550;
			RbtDa.wrist_Jlimit_6 = 500;
			RbtDa.wrist_acc5_tilt = 1.7;
			RbtDa.wrist_acc6_tilt = 2.0;
			// Repeat phi2a and phi2b above.
			RbtDa.wrist_phi2a = 37;
			RbtDa.wrist_phi2b = -60;
			RbtDa.wrist_L3_2b = 1.056;
			RbtDa.T4_stat = 2964.06736035729;
			RbtDa.Lof_oarm = 0.165;
			#endregion

		}
		#endregion
	}
}
