/*
 * Supplies one fixed robot model's parameters to the RobotCalc base class. The constructor runs
 * the base constructor first, then writes a label and constant numbers into the inherited RbtDa
 * data, so later calculations on this instance use these values.
 */
using RobotCalc;

namespace SELVATEC
{
	public class SELVATEC4600_20_250_Robot : RobotCalc.RobotCalc
	{
		public SELVATEC4600_20_250_Robot()
			: base()
		{
			this._rbInfo = "SELVATEC4600-20/2.50";
			RbtDa.L_tilthus = 0.085 ;
			RbtDa.T4_stat = 37.768500 ;
			RbtDa.T5a_stat = 36.297 ;
			RbtDa.T6b_stat = 16.677 ;
			RbtDa.T6c_stat = 16.677 ;
			RbtDa.Acc5a = 15 ;
			RbtDa.Acc6b = 15 ;
			RbtDa.Acc6c = 15 ;
			RbtDa.phi5 = 45 ;
			RbtDa.J0_xy = 0.06 ;
			RbtDa.J0_z = 0.06 ;
			// The same two values appear again below as wrist_Tacc5_tilt and wrist_Tacc6_tilt, so
			// changing only one copy leaves them out of step.
			RbtDa.T5a_acc = 36.833354836728100 ;
			RbtDa.T6b_acc = 14.859919789848100 ;
			RbtDa.T6c_acc = 14.859919789848100 ;
			RbtDa.phi3 = 23 ;
			RbtDa.L3 = 1.2010591696588500 ;
			RbtDa.T3_arm = 296.02370954966199 ;
			RbtDa.T3_arm_limit = 0 ;
			RbtDa.T3_max = 609.56007937531500 ;
			RbtDa.L_uarm = 1.0950000 ;
			RbtDa.phi2a = 90 ;
			RbtDa.T2a_damp = 0 ;
			RbtDa.T2a_arm = 1931.9352776396600 ;
			RbtDa.T2a_arm_limit = 0 ;
			RbtDa.T2a_max = 2578.4720974653200 ;
			// The second axis-2 set mirrors the first exactly, and T2_max repeats the same
			// maximum, so keep all three in step when editing.
			RbtDa.phi2b = 90 ;
			RbtDa.T2b_damp = 0 ;
			RbtDa.T2b_arm = 1931.9352776396600 ;
			RbtDa.T2b_arm_limit = 0 ;
			RbtDa.T2b_max = 2578.4720974653200 ;
			RbtDa.T2_max = 2578.4720974653200 ;
			RbtDa.J5_max = 2 ;
			RbtDa.J6_max = 1 ;
			RbtDa.THW_max = 24 ;
			RbtDa.THW_min = 2 ;
			RbtDa.wrist_THW_max_0 = 0 ;
			RbtDa.wrist_THW_max_5 = 0 ;
			RbtDa.wrist_THW_max_20 = 0 ;
			RbtDa.wrist_phi_min = 0.0174532925199433 ;
			RbtDa.wrist_Mmax_tilt = 27 ;
			// These wrist tilt values copy T6b_stat and T5a_stat above, and wrist_L3_2b copies L3.
			RbtDa.wrist_T6_tilt = 16.677 ;
			RbtDa.wrist_T5_tilt = 36.297 ;
			RbtDa.wrist_T3_tilt = 327.13361028000600 ;
			RbtDa.wrist_T2a_tilt = 695.21520073435906 ;
			RbtDa.wrist_T2b_tilt = 695.21520073435906 ;
			RbtDa.wrist_Mcent_max = 41.741549999999997 ;
			RbtDa.wrist_Tacc5_tilt = 36.833354836728100 ;
			RbtDa.wrist_Tacc6_tilt = 14.859919789848100 ;
			RbtDa.wrist_reach = 2.5 ;
			RbtDa.wrist_hast_ax1 = 175 ;
			RbtDa.wrist_hast_procent = 0.65 ;
			RbtDa.wrist_Jlimit_5 = 2 ;
			RbtDa.wrist_Jlimit_6 = 1 ;
			RbtDa.wrist_acc5_tilt = 2 ;
			RbtDa.wrist_acc6_tilt = 2 ;
			RbtDa.wrist_phi2a = 90 ;
			RbtDa.wrist_phi2b = 90 ;
			RbtDa.wrist_L3_2b = 1.2010591696588500 ;
			RbtDa.Lof_oarm = 0.17499999999999999 ;
		}
	}
}
