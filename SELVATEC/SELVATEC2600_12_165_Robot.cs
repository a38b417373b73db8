/*
 * Describes one robot model purely as data. The parameterless constructor stores a model label in
 * the inherited _rbInfo and writes fixed numeric literals into the RbtDa members inherited from
 * RobotCalc.RobotCalc. Nothing is calculated here.
 */
using RobotInterface;
using RobotCalc;



namespace SELVATEC
{
/// <summary>
/// SELVATEC2600-12/1.65 robot data
/// </summary>	
	public class SELVATEC2600_12_165_Robot : RobotCalc.RobotCalc
	{
		/// <summary>
		/// No assignment reads another field, so their order carries no meaning.
		/// </summary>
		public SELVATEC2600_12_165_Robot()
		{
			_rbInfo = "SELVATEC2600-12/1.65";

			RbtDa.L_tilthus = 0.085;
			RbtDa.T5a_stat = 21.7782;
			RbtDa.T6b_stat = 10.0062;
			RbtDa.T6c_stat = 10.0062;
			RbtDa.Acc5a = 10;
			RbtDa.Acc6b = 10;
			RbtDa.Acc6c = 10;
			RbtDa.phi5 = 45;
			RbtDa.J0_xy = 0.2;
			RbtDa.J0_z = 0.2;
			RbtDa.T5a_acc = 21.5065129020369;
			RbtDa.T6b_acc = 9.94245187390883;
			RbtDa.T6c_acc = 9.94245187390883;
			RbtDa.phi3 = 18;
			RbtDa.L3 = 0.791626884807766;
			RbtDa.T3_arm = 148.345152870761;
			RbtDa.T3_arm_limit = 0;
			RbtDa.T3_max = 322.284814507781;
			RbtDa.L_uarm = 0.7;
			RbtDa.phi2a = 89;
			RbtDa.T2a_damp = 0;
			// The 2a and 2b blocks hold identical literals, and T2_max repeats their T2a_max and
			// T2b_max value; each is a separate literal, so editing one leaves the others
			// unchanged.
			RbtDa.T2a_arm = 670.313071570681;
			RbtDa.T2a_arm_limit = 168.826410719673;
			RbtDa.T2a_max = 1036.49944864159;
			RbtDa.phi2b = 89;
			RbtDa.T2b_damp = 0;
			RbtDa.T2b_arm = 670.313071570681;
			RbtDa.T2b_arm_limit = 168.826410719673;
			RbtDa.T2b_max = 1036.49944864159;
			RbtDa.T2_max = 1036.49944864159;
			RbtDa.J5_max = 2;
			RbtDa.J6_max = 1;
			RbtDa.THW_max = 12;
			RbtDa.THW_min = 2;
			RbtDa.wrist_THW_max_0 = 0;
			RbtDa.wrist_THW_max_5 = 0;
			RbtDa.wrist_THW_max_20 = 0;
			RbtDa.wrist_phi_min = 0.0174532925199433;
			RbtDa.wrist_Mmax_tilt = 12;
			// wrist_T6_tilt and wrist_T5_tilt repeat T6b_stat and T5a_stat as independent
			// literals, not references to those fields.
			RbtDa.wrist_T6_tilt = 10.0062;
			RbtDa.wrist_T5_tilt = 21.7782;
			RbtDa.wrist_T3_tilt = 173.93966163702;
			RbtDa.wrist_T2a_tilt = 366.18637707091;
			RbtDa.wrist_T2b_tilt = 366.18637707091;
			RbtDa.wrist_Mcent_max = 21.7782;
			RbtDa.wrist_Tacc5_tilt = 21.5065129020369;
			RbtDa.wrist_Tacc6_tilt = 9.94245187390883;
			RbtDa.wrist_reach = 1.65;
			RbtDa.wrist_hast_ax1 = 175;
			RbtDa.wrist_hast_procent = 0.7;
			RbtDa.wrist_Jlimit_5 = 2;
			RbtDa.wrist_Jlimit_6 = 1;
			RbtDa.wrist_acc5_tilt = 5;
			RbtDa.wrist_acc6_tilt = 2;
			RbtDa.wrist_phi2a = 89;
			RbtDa.wrist_phi2b = 89;
			// This repeats the L3 value as its own literal, so a change to L3 must be made here
			// too to keep them equal.
			RbtDa.wrist_L3_2b = 0.791626884807766;
			RbtDa.T4_stat = 22.7592;
			RbtDa.Lof_oarm = 0.115;
		}
	}
}
