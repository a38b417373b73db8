using System;

namespace SELVATEC {
	/// <summary>
	/// Subclasses RobotCalc only to supply one arm's parameter set; it adds no behaviour, so any
	/// calculation in the base class reads the RbtDa values set here.
	/// </summary>
	public class SELVATEC6700_175_305_Robot : RobotCalc.RobotCalc  {
		public SELVATEC6700_175_305_Robot() {

			// The label carries the same 3.05 that wrist_reach is given further down, so a change
			// to one should be matched in the other.
			_rbInfo = "SELVATEC 6700 -175/3.05";
			// Arm parameter
  			RbtDa.L_tilthus= 0.2D;
			//Tiltande axel 5
  			RbtDa.T5a_stat= 1179.283644;
  			RbtDa.T6b_stat= 523.47141;
  			RbtDa.T6c_stat = 589.1886;
  			RbtDa.Acc5a= 8D;
  			RbtDa.Acc6b= 8D;
  			RbtDa.Acc6c= 11D;
  			RbtDa.phi5= 45.000000D;
			//Tiltande axel 6
  			RbtDa.J0_xy= 15D;
  			RbtDa.J0_z= 15D;
  			RbtDa.T5a_acc= 1704.58185713478;
  			RbtDa.T6b_acc= 638.066875768284;
  			RbtDa.T6c_acc= 839.276654457808;
			// Arm to tension in axle 3
  			RbtDa.phi3= 13.0D;
  			RbtDa.L3= 1.59667453903926;
  			RbtDa.T3_arm= 1740.00138858626;
  			RbtDa.T3_arm_limit= 0.0D;
  			RbtDa.T3_max= 5574.77420705504;
			// Arm to tension in axle 2
  			RbtDa.L_uarm= 1.135D;
  			RbtDa.phi2a= 37.0D;
  			RbtDa.T2a_damp= -3806.38928969905;
  			RbtDa.T2a_arm= 4632.15703520246;
  			RbtDa.T2a_arm_limit= 0.0D;
  			RbtDa.T2a_max= 6168.22486215462;
  			RbtDa.phi2b= -65.000000D;
  			RbtDa.T2b_damp= 6329.45387658198;
  			RbtDa.T2b_arm= -2695.74866696241;
  			RbtDa.T2b_arm_limit= 0.0D;
  			RbtDa.T2b_max= 5681.98442953192;
			// Speed in axle
  			RbtDa.T2_max= 6168.22486215462;
  			RbtDa.J5_max= 195D;
  			RbtDa.J6_max= 145D;
			// Geometri
  			RbtDa.THW_max= 205D;
  			RbtDa.THW_min= 20D;
  			// Each angle here is multiplied by Math.PI / 180, so 0 stays 0 and wrist_phi_min
  			// becomes about 0.01745; the phi fields elsewhere are assigned without this factor.
  			RbtDa.wrist_THW_max_0= 0.0D * Math.PI / 180.0;
  			RbtDa.wrist_THW_max_5= 0.0D * Math.PI / 180.0;
  			RbtDa.wrist_THW_max_20= 0.0D * Math.PI / 180.0;
  			RbtDa.wrist_phi_min= 1.0D * Math.PI / 180.0;
			// Moments
  			RbtDa.wrist_Mmax_tilt= 231.0D;
  			// These repeat earlier values: wrist_T6_tilt equals T6b_stat, wrist_T5_tilt equals
  			// T5a_stat, and T4_stat gets the same figure, so edits must keep them matched.
  			RbtDa.wrist_T6_tilt= 523.47141;
  			RbtDa.wrist_T5_tilt= 1179.283644;
  			RbtDa.wrist_T3_tilt= 3834.77281846878;
  			RbtDa.wrist_T2a_tilt= 5342.45711665121;
  			RbtDa.wrist_T2b_tilt= 2048.27921991236;
  			RbtDa.wrist_Mcent_max= 1061.3552796;
			// Accelleration
  			RbtDa.wrist_Tacc5_tilt= 1704.58185713478;
  			RbtDa.wrist_Tacc6_tilt= 638.066875768284;
  			RbtDa.wrist_reach= 3.050000;
			// Speed in axle
  			RbtDa.wrist_hast_ax1= 100.000000D;
  			RbtDa.wrist_hast_procent= 1.000000D;
  			RbtDa.wrist_Jlimit_5= 275D;
  			RbtDa.wrist_Jlimit_6= 250D;
  			RbtDa.wrist_acc5_tilt= 2.420;
  			RbtDa.wrist_acc6_tilt= 2.000;
  			// Repeat phi2a and phi2b exactly.
  			RbtDa.wrist_phi2a= 37.000000D;
  			RbtDa.wrist_phi2b= -65.000000D;
  			RbtDa.wrist_L3_2b= 1.60387120526064;
			// Other
  			RbtDa.T4_stat= 1179.283644;
  			RbtDa.Lof_oarm= 0.2D;
		}
	}
}
