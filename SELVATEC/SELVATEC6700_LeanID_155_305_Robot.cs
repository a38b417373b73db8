/*
 * Sets up one robot model's fixed data when an instance is built: the constructor stores a
 * description string in the inherited _rbInfo field, then writes each constant into the inherited
 * RbtDa object. There is no logic here, so changing the model means editing these literal values.
 */
using RobotCalc;

namespace SELVATEC {
	public class SELVATEC6700_LeanID_155_305_Robot : RobotCalc.RobotCalc {
		public SELVATEC6700_LeanID_155_305_Robot() {
			_rbInfo = "SELVATEC 6700 -155/3.05 LeanID";

			RbtDa.L_tilthus = 0.35;
    		RbtDa.T5a_stat = 1237.857192;
    		RbtDa.T6b_stat = 511.331535;
    		RbtDa.T6c_stat = 577.685394;
    		RbtDa.Acc5a = 20;
    		RbtDa.Acc6b = 8;
    		RbtDa.Acc6c = 11;
    		RbtDa.phi5 = 45;
    		RbtDa.J0_xy = 15;
    		RbtDa.J0_z = 15;
    		RbtDa.T5a_acc = 3402.17832820374;
    		RbtDa.T6b_acc = 633.558121833026;
    		RbtDa.T6c_acc = 840.233404009823;
    		RbtDa.phi3 = 11;
    		RbtDa.L3 = 1.60140308871571;
    		RbtDa.T3_arm = 1965.48992035611;
    		RbtDa.T3_arm_limit = 0;
    		RbtDa.T3_max = 5567.31798655754;
    		RbtDa.L_uarm = 1.135;
    		RbtDa.phi2a = 32;
    		RbtDa.T2a_damp = -3290.26349003704;
    		RbtDa.T2a_arm = 4581.88347190941;
    		RbtDa.T2a_arm_limit = 0;
    		RbtDa.T2a_max = 5979.72827601922;
    		RbtDa.phi2b = -65;
    		RbtDa.T2b_damp = 6329.45387658198;
    		RbtDa.T2b_arm = -2590.11070005887;
    		RbtDa.T2b_arm_limit = 0;
    		RbtDa.T2b_max = 5784.1248318703;
    		// T2_max repeats T2a_max, which is the larger of T2a_max (5979.73) and T2b_max
    		// (5784.12).
    		RbtDa.T2_max = 5979.72827601922;
    		RbtDa.J5_max = 250;
    		RbtDa.J6_max = 185;
    		RbtDa.THW_max = 205;
    		RbtDa.THW_min = 20;
    		RbtDa.wrist_THW_max_0 = 0;
    		RbtDa.wrist_THW_max_5 = 0;
    		RbtDa.wrist_THW_max_20 = 0;
    		// This value equals π/180.
    		RbtDa.wrist_phi_min = 0.0174532925199433;
    		RbtDa.wrist_Mmax_tilt = 201;
    		// The wrist tilt values here and below repeat earlier fields: T6b_stat, T5a_stat,
    		// T5a_acc and T6b_acc, and wrist_phi2a/wrist_phi2b repeat phi2a/phi2b. Change both
    		// members of each pair together.
    		RbtDa.wrist_T6_tilt = 511.331535;
    		RbtDa.wrist_T5_tilt = 1237.857192;
    		RbtDa.wrist_T3_tilt = 3601.82806620143;
    		RbtDa.wrist_T2a_tilt = 4688.10829414684;
    		RbtDa.wrist_T2b_tilt = 2044.78165534719;
    		RbtDa.wrist_Mcent_max = 1114.0714728;
    		RbtDa.wrist_Tacc5_tilt = 3402.17832820374;
    		RbtDa.wrist_Tacc6_tilt = 633.558121833026;
    		RbtDa.wrist_reach = 3.05;
    		RbtDa.wrist_hast_ax1 = 100;
    		RbtDa.wrist_hast_procent = 1;
    		RbtDa.wrist_Jlimit_5 = 275;
    		RbtDa.wrist_Jlimit_6 = 250;
    		RbtDa.wrist_acc5_tilt = 2.42;
    		RbtDa.wrist_acc6_tilt = 2;
    		RbtDa.wrist_phi2a = 32;
    		RbtDa.wrist_phi2b = -65;
    		RbtDa.wrist_L3_2b = 1.60387120526064;
    		RbtDa.T4_stat = 1259.439192;
    		RbtDa.Lof_oarm = 0.2;
		}
	}
}
