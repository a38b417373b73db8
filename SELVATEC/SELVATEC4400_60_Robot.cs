/*
 * Specializes the RobotCalc base class for one robot model, using only constant data and no
 * calculation logic. The constructor assigns a label string to _rbInfo and fixed numbers to fields
 * of RbtDa. The base constructor runs before this body, so any defaults it writes to these fields
 * are overwritten here.
 */
namespace SELVATEC
{
	public class SELVATEC4400_60_Robot : RobotCalcPST.RobotCalc
	{
		public SELVATEC4400_60_Robot()
		{
			this._rbInfo = "SELVATEC4400-60/1.95";
			this.RbtDa.L_tilthus = 0.140000000000000;
			this.RbtDa.T5a_stat = 241.9146;
			this.RbtDa.T6b_stat = 99.4734;
			// Kept equal to T6b_stat, and the same value is assigned again to wrist_T6_tilt below,
			// so changing one of these without the others breaks the match.
			this.RbtDa.T6c_stat = 99.4734;
			this.RbtDa.Acc5a = 75;
			this.RbtDa.Acc6b = 80;
			this.RbtDa.Acc6c = 80;
			this.RbtDa.phi5 = 45;
			this.RbtDa.J0_xy = 2.50000000000000;
			this.RbtDa.J0_z = 2.50000000000000;
			this.RbtDa.T5a_acc = 1118.70395412803;
			this.RbtDa.T6b_acc = 407.431115687682;
			this.RbtDa.T6c_acc = 407.431115687682;
			this.RbtDa.phi3 = 49;
			this.RbtDa.L3 = 0.690538382545062;
			this.RbtDa.T3_arm = 57.1546905181752;
			this.RbtDa.T3_arm_limit = 101.067122307828;
			this.RbtDa.T3_max = 806.587304792027;
			this.RbtDa.L_uarm = 0.890000000000000;
			this.RbtDa.phi2a = 52;
			this.RbtDa.T2a_damp = -1255.02199277870;
			this.RbtDa.T2a_arm = 1323.48528654015;
			this.RbtDa.T2a_arm_limit = 137.600861773299;
			this.RbtDa.T2a_max = 618.866740854643;
			// The 2b entries carry the opposite sign to their 2a counterparts throughout, with
			// negative phi2b and T2b_max.
			this.RbtDa.phi2b = -60;
			this.RbtDa.T2b_damp = 1468.40741179521;
			this.RbtDa.T2b_arm = -1454.51299291624;
			this.RbtDa.T2b_arm_limit = -151.223623958031;
			this.RbtDa.T2b_max = -591.000076953156;
			// Equals T2a_max, which is the larger in magnitude of T2a_max and T2b_max.
			this.RbtDa.T2_max = 618.866740854643;
			this.RbtDa.J5_max = 30;
			this.RbtDa.J6_max = 17.5000000000000;
			this.RbtDa.THW_max = 60;
			this.RbtDa.THW_min = 2;
			this.RbtDa.wrist_THW_max_0 = 0;
			this.RbtDa.wrist_THW_max_5 = 0;
			this.RbtDa.wrist_THW_max_20 = 0;
			this.RbtDa.wrist_phi_min = 1.74532925199433E-2;
			this.RbtDa.wrist_Mmax_tilt = 20;
			this.RbtDa.wrist_T6_tilt = 99.4734;
			this.RbtDa.wrist_T5_tilt = 241.9146;
			this.RbtDa.wrist_T3_tilt = 749.432614273852;
			this.RbtDa.wrist_T2a_tilt = 550.403447093194;
			this.RbtDa.wrist_T2b_tilt = -604.894495832124;
			this.RbtDa.wrist_Mcent_max = 0;
			// Repeats T5a_acc, and the next line repeats T6b_acc.
			this.RbtDa.wrist_Tacc5_tilt = 1118.70395412803;
			this.RbtDa.wrist_Tacc6_tilt = 407.431115687682;
			this.RbtDa.wrist_reach = 1.955;
			this.RbtDa.wrist_hast_ax1 = 150;
			this.RbtDa.wrist_hast_procent = 0.800000000000000;
			this.RbtDa.wrist_Jlimit_5 = 1.85000000000000;
			this.RbtDa.wrist_Jlimit_6 = 1.05000000000000;
			this.RbtDa.wrist_acc5_tilt = 20;
			this.RbtDa.wrist_acc6_tilt = 2;
			this.RbtDa.wrist_phi2a = 52;
			this.RbtDa.wrist_phi2b = -60;
			this.RbtDa.wrist_L3_2b = 0.863577972908587;
			this.RbtDa.T4_stat = 255.788035046880;
			this.RbtDa.Lof_oarm = 0.150000000000000;
		}
	}
}
