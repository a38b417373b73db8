/*
 * Defines one robot variant as a subclass of the RobotCalc base class that adds no behaviour and
 * only loads fixed figures. Its constructor writes a label to _rbInfo and fills the inherited
 * RbtDa fields with constants, and the inherited calculation code reads them from there.
 */
namespace SELVATEC {
	using RobotCalc;

	public class SELVATEC6640_235_255_Robot : global::RobotCalc.RobotCalc {

		/// <summary>
		/// The base constructor runs first, so these assignments replace any values it set. Nothing
		/// here is computed at run time.
		/// </summary>
		public SELVATEC6640_235_255_Robot () {

			this._rbInfo = "SELVATEC6640-235/2.55";

			this.RbtDa.L_tilthus = 0.2;
			this.RbtDa.T4_stat = 1324.35;
			this.RbtDa.T5a_stat = 1324.35;
			this.RbtDa.T6b_stat = 565.5;
			this.RbtDa.T6c_stat = 650.0;
			this.RbtDa.Acc5a = 8;
			this.RbtDa.Acc6b = 8;
			this.RbtDa.Acc6c = 11;
			this.RbtDa.phi5 = 45;
			this.RbtDa.J0_xy = 15;
			this.RbtDa.J0_z = 15;
			this.RbtDa.T5a_acc = 1704.4568656644;
			this.RbtDa.T6b_acc = 638.019142304679;
			this.RbtDa.T6c_acc = 839.253578893689;
			this.RbtDa.phi3 = 17;
			this.RbtDa.L3 = 1.15105252463232;
			this.RbtDa.T3_arm = 1329.00600911079;
			// 0E-09 is zero written in exponent form, as are the other 0E-09 entries.
			this.RbtDa.T3_arm_limit = 0E-09;
			this.RbtDa.T3_max = 5439.00701569202;
			this.RbtDa.L_uarm = 1.075;
			this.RbtDa.phi2a = 29;
			this.RbtDa.T2a_damp = -2725.04502180692;
			this.RbtDa.T2a_arm = 3572.85009941960;
			this.RbtDa.T2a_arm_limit = 0E-09;
			this.RbtDa.T2a_max = 6363.79337368993;
			this.RbtDa.phi2b = -65;
			this.RbtDa.T2b_damp = 7441.70132632236;
			this.RbtDa.T2b_arm = -3008.87218108196;
			this.RbtDa.T2b_arm_limit = 0E-09;
			this.RbtDa.T2b_max = 6157.35957408170;
			// This equals T2a_max, the larger of T2a_max and T2b_max, so revisit it if either
			// changes.
			this.RbtDa.T2_max = 6363.79337368993;
			this.RbtDa.J5_max = 250;
			this.RbtDa.J6_max = 185;
			this.RbtDa.THW_max = 275;
			this.RbtDa.THW_min = 30;
			this.RbtDa.wrist_THW_max_0 = 0E-09;
			this.RbtDa.wrist_THW_max_5 = 0E-09;
			this.RbtDa.wrist_THW_max_20 = 0E-09;
			// This is π/180, the radian size of one degree.
			this.RbtDa.wrist_phi_min = 0.0174532925199433;
			this.RbtDa.wrist_Mmax_tilt = 316;
			// These wrist entries repeat T6b_stat, T4_stat, T5a_acc and T6b_acc, so edits must be
			// mirrored.
			this.RbtDa.wrist_T6_tilt = 565.5;
			this.RbtDa.wrist_T5_tilt = 1324.35;
			this.RbtDa.wrist_T3_tilt = 4110.00100658123;
			this.RbtDa.wrist_T2a_tilt = 5515.98829607725;
			this.RbtDa.wrist_T2b_tilt = 1724.53042884129;
			this.RbtDa.wrist_Mcent_max = 1191.915;
			this.RbtDa.wrist_Tacc5_tilt = 1704.4568656644;
			this.RbtDa.wrist_Tacc6_tilt = 638.019142304679;
			this.RbtDa.wrist_reach = 2.55;
			this.RbtDa.wrist_hast_ax1 = 100;
			this.RbtDa.wrist_hast_procent = 1;
			this.RbtDa.wrist_Jlimit_5 = 275;
			this.RbtDa.wrist_Jlimit_6 = 250;
			this.RbtDa.wrist_acc5_tilt = 2.42;
			this.RbtDa.wrist_acc6_tilt = 2;
			// These repeat phi2a and phi2b above.
			this.RbtDa.wrist_phi2a = 29;
			this.RbtDa.wrist_phi2b = -65;
			this.RbtDa.wrist_L3_2b = 1.15558359111935;
		}
	}
}
