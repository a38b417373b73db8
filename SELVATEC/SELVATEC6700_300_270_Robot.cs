/*
 * Describes one robot model as fixed data: the parameterless constructor sets the model label and
 * fills the inherited RbtDa record with literal numbers. No values are computed here, so editing a
 * number changes only this model's data.
 */
using RobotCalc;
using RobotInterface;

namespace SELVATEC
{
	public class SELVATEC6700_300_270_Robot : RobotCalc.RobotCalc
	{
		public SELVATEC6700_300_270_Robot() 
		{

			_rbInfo = "SELVATEC 6700 -300/2.70";

			RbtDa.L_tilthus		= 0.220;

			RbtDa.T5a_stat		= 1824.974;
			RbtDa.T6b_stat		= 752.761;
			RbtDa.T6c_stat		= 865.242;

			RbtDa.Acc5a			= 6.0;
			RbtDa.Acc6b			= 6.0;
			RbtDa.Acc6c			= 8.0;

			RbtDa.phi5			= 45.0;

			RbtDa.J0_xy			= 25.0;
			RbtDa.J0_z			= 25.0;

			RbtDa.T5a_acc		= 2182.05;
			RbtDa.T6b_acc		= 808.456;
			RbtDa.T6c_acc		= 1034.083;

			RbtDa.phi3			= 15.0;
			RbtDa.L3			= 1.222948;
			RbtDa.T3_arm		= 1442.0163;
			RbtDa.T3_arm_limit	= 0.0;
			RbtDa.T3_max		= 6866.482;

			RbtDa.L_uarm		= 1.145;

			RbtDa.phi2a			= 45.0;
			RbtDa.T2a_damp		= -5647.2;
			RbtDa.T2a_arm		= 5410.8831;
			RbtDa.T2a_arm_limit	= 0;
			RbtDa.T2a_max		= 7913.367;

			RbtDa.phi2b			= -65.0;
			RbtDa.T2b_damp		= 7712.3;
			RbtDa.T2b_arm		= -3692.6446;
			RbtDa.T2b_arm_limit = 0;
			RbtDa.T2b_max		= 6359.915;
	
			// Equals T2a_max (7913.367), the larger of T2a_max and T2b_max (6359.915).
			RbtDa.T2_max		= 7913.367;

			RbtDa.J5_max		= 325.0;
			RbtDa.J6_max		= 225.0;

			
			RbtDa.THW_max		= 350.0;
			RbtDa.THW_min		= 40.0;

			RbtDa.wrist_THW_max_0	= 0;
			RbtDa.wrist_THW_max_5	= 0;
			RbtDa.wrist_THW_max_20	= 0;
			RbtDa.wrist_phi_min		= 0.017453;
			RbtDa.wrist_Mmax_tilt	= 390.0;
			// These two repeat T6b_stat and T5a_stat as separate literals, so editing one pair
			// leaves the other unchanged.
			RbtDa.wrist_T6_tilt		= 752.761;
			RbtDa.wrist_T5_tilt		= 1824.974;
			RbtDa.wrist_T3_tilt		= 5424.465;
			RbtDa.wrist_T2a_tilt	= 8149.684;
			RbtDa.wrist_T2b_tilt	= 2340.26;
			RbtDa.wrist_Mcent_max	= 1551.228;

			// Same values as T5a_acc and T6b_acc above, kept as separate literals.
			RbtDa.wrist_Tacc5_tilt	= 2182.05;
			RbtDa.wrist_Tacc6_tilt	= 808.456;

			RbtDa.wrist_reach		= 2.7;

			RbtDa.wrist_hast_ax1	= 100.0;
			RbtDa.wrist_hast_procent=1.0;
			RbtDa.wrist_Jlimit_5	= 360.0;
			RbtDa.wrist_Jlimit_6	= 320.0;
			RbtDa.wrist_acc5_tilt	= 1.22;
			RbtDa.wrist_acc6_tilt   = 2.0;

			// Same angles as phi2a and phi2b above, set separately.
			RbtDa.wrist_phi2a		= 45.0;
			RbtDa.wrist_phi2b		= -65.0;
			RbtDa.wrist_L3_2b		= 1.225317;

           
            // Same value as T5a_stat and wrist_T5_tilt.
            RbtDa.T4_stat = 1824.974;
            RbtDa.Lof_oarm = 0.2;
		}
	}
}
