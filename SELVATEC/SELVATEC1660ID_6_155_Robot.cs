/*
 * Supplies one robot model's fixed parameters: this RobotCalc.RobotCalc subclass's constructor
 * stores a label in _rbInfo and assigns literal constants to RbtDa fields, computing nothing
 * itself.
 */
using RobotCalc;
using RobotInterface;

namespace SELVATEC
{
	public class SELVATEC1660ID_6_155_Robot : RobotCalc.RobotCalc
	{
		public SELVATEC1660ID_6_155_Robot()
		{
			_rbInfo = "SELVATEC1660ID-6/1.55";
			RbtDa.L_tilthus = 0.135;
			RbtDa.T5a_stat = 13.2435;
			RbtDa.T6b_stat = 4.096656;
			RbtDa.T6c_stat = 4.7088;
			RbtDa.Acc5a = 55;
			RbtDa.Acc6b = 10;
			RbtDa.Acc6c = 10;
			RbtDa.phi5 = 45;
			RbtDa.J0_xy = 0.012;
			RbtDa.J0_z = 0.012;
			RbtDa.T5a_acc = 26.730818656644;
			RbtDa.T6b_acc = 3.30742283778856;
			RbtDa.T6c_acc = 3.83362441125122;
			RbtDa.phi3 = 11;
			RbtDa.L3 = 0.686492954781598;
			RbtDa.T3_arm = 100.99060112902;
			RbtDa.T3_arm_limit = 0;
			// T3_max minus T3_arm, 161.379686928182 minus 100.99060112902, gives 60.389085799162,
			// the value stored later in wrist_T3_tilt.
			RbtDa.T3_max = 161.379686928182;
			RbtDa.L_uarm = 0.7;
			RbtDa.phi2a = 90;
			RbtDa.T2a_damp = 0;
			RbtDa.T2a_arm = 478.56981008902;
			RbtDa.T2a_arm_limit = 0;
			// Likewise 648.830895888182 minus 478.56981008902 leaves 170.261085799162, the value
			// of wrist_T2a_tilt and wrist_T2b_tilt.
			RbtDa.T2a_max = 648.830895888182;
			// The 2b values repeat the 2a values exactly.
			RbtDa.phi2b = 90;
			RbtDa.T2b_damp = 0;
			RbtDa.T2b_arm = 478.56981008902;
			RbtDa.T2b_arm_limit = 0;
			RbtDa.T2b_max = 648.830895888182;
			RbtDa.T2_max = 648.830895888182;
			RbtDa.J5_max = 0.7;
			RbtDa.J6_max = 0.36;
			RbtDa.THW_max = 6.2;
			RbtDa.THW_min = 2;
			RbtDa.wrist_THW_max_0 = 0;
			RbtDa.wrist_THW_max_5 = 0;
			RbtDa.wrist_THW_max_20 = 0;
			RbtDa.wrist_phi_min = 0.0174532925199433;
			RbtDa.wrist_Mmax_tilt = 6.5;
			// Several wrist fields repeat earlier values (T6b_stat, T5a_stat, T5a_acc, T6b_acc,
			// L3, J5_max, J6_max), each as its own literal, so editing one leaves its twin
			// unchanged.
			RbtDa.wrist_T6_tilt = 4.096656;
			RbtDa.wrist_T5_tilt = 13.2435;
			RbtDa.wrist_T3_tilt = 60.3890857991629;
			RbtDa.wrist_T2a_tilt = 170.261085799163;
			RbtDa.wrist_T2b_tilt = 170.261085799163;
			RbtDa.wrist_Mcent_max = 11.91915;
			RbtDa.wrist_Tacc5_tilt = 26.730818656644;
			RbtDa.wrist_Tacc6_tilt = 3.30742283778856;
			RbtDa.wrist_reach = 1.54;
			RbtDa.wrist_hast_ax1 = 180;
			RbtDa.wrist_hast_procent = 0.75;
			RbtDa.wrist_Jlimit_5 = 0.7;
			RbtDa.wrist_Jlimit_6 = 0.36;
			RbtDa.wrist_acc5_tilt = 10;
			RbtDa.wrist_acc6_tilt = 2;
			RbtDa.wrist_phi2a = 90;
			RbtDa.wrist_phi2b = 90;
			RbtDa.wrist_L3_2b = 0.686492954781598;
			RbtDa.T4_stat = 13.2435;
			RbtDa.Lof_oarm = 0.11;
		}
	}
}
