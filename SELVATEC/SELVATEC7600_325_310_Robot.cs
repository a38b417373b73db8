/*
 * Builds one fixed robot configuration. The constructor first runs the RobotCalc base constructor,
 * then sets a label in _rbInfo and overwrites a long list of fields on the inherited RbtDa object
 * with literal values. The class adds no other members, so anything that reads _rbInfo or RbtDa
 * after construction sees these values.
 */
using RobotCalc;
using RobotInterface;

namespace SELVATEC
{
	public class SELVATEC7600_325_310_Robot: RobotCalc.RobotCalc 
	{
		/// <summary>
		/// The base constructor runs first, so the assignments below take precedence over any
		/// values it puts in RbtDa.
		/// </summary>
		public SELVATEC7600_325_310_Robot()  : base()
		{
			_rbInfo = "SELVATEC7600-325/3.1";
			RbtDa.L_tilthus = 0.25;
			RbtDa.T4_stat = 2680.81794;
			RbtDa.T5a_stat = 2680.81794;
			RbtDa.T6b_stat = 1099.05354;
			RbtDa.T6c_stat = 1240.8669;
			RbtDa.Acc5a = 6;
			RbtDa.Acc6b = 6;
			RbtDa.Acc6c = 8;
			RbtDa.phi5 = 45;
			RbtDa.J0_xy = 35;
			RbtDa.J0_z = 35;
			RbtDa.T5a_acc = 3717.39459650055;
			RbtDa.T6b_acc = 1258.04642302108;
			RbtDa.T6c_acc = 1617.84899953993;
			RbtDa.phi3 = 10;
			RbtDa.L3 = 1.56101281300204;
			RbtDa.T3_arm = 3385.72114069233;
			RbtDa.T3_arm_limit = 227.289053599247;
			RbtDa.T3_max = 10550.9910576545;
			RbtDa.L_uarm = 1.075;
			RbtDa.phi2a = 31;
			RbtDa.T2a_damp = -5150.30715962092;
			RbtDa.T2a_arm = 7424.07369045941;
			RbtDa.T2a_arm_limit = 498.862192523382;
			RbtDa.T2a_max = 11459.5857274225;
			RbtDa.phi2b = -60;
			RbtDa.T2b_damp = 9916.3;
			RbtDa.T2b_arm = -3634.33565165434;
			RbtDa.T2b_arm_limit = 0;
			RbtDa.T2b_max = 10667.3316706009;
			// Equals the larger of T2a_max (11459.59) and T2b_max (10667.33).
			RbtDa.T2_max = 11459.5857274225;
			RbtDa.J5_max = 500;
			RbtDa.J6_max = 315;
			RbtDa.THW_max = 345;
			RbtDa.THW_min = 50;
			RbtDa.wrist_THW_max_0 = 0;
			RbtDa.wrist_THW_max_5 = 0;
			RbtDa.wrist_THW_max_20 = 0;
			RbtDa.wrist_phi_min = 0.0174532925199433;
			RbtDa.wrist_Mmax_tilt = 400;
			// These wrist tilt values repeat T6b_stat and T5a_stat above as separate literals, so
			// editing one does not update the other.
			RbtDa.wrist_T6_tilt = 1099.05354;
			RbtDa.wrist_T5_tilt = 2680.81794;
			RbtDa.wrist_T3_tilt = 7165.26991696215;
			RbtDa.wrist_T2a_tilt = 9185.81919658401;
			RbtDa.wrist_T2b_tilt = 4385.36732225519;
			RbtDa.wrist_Mcent_max = 1608.490764;
			RbtDa.wrist_Tacc5_tilt = 3717.39459650055;
			RbtDa.wrist_Tacc6_tilt = 1258.04642302108;
			RbtDa.wrist_reach = 3.05;
			RbtDa.wrist_hast_ax1 = 75;
			RbtDa.wrist_hast_procent = 1;
			RbtDa.wrist_Jlimit_5 = 550;
			RbtDa.wrist_Jlimit_6 = 500;
			RbtDa.wrist_acc5_tilt = 1.7;
			RbtDa.wrist_acc6_tilt = 2;
			RbtDa.wrist_phi2a = 31;
			RbtDa.wrist_phi2b = -60;
			RbtDa.wrist_L3_2b = 1.556;
		}


	}
}
