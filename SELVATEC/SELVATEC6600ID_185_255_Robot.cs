namespace SELVATEC
{
	/// <summary>
	/// Parameter set for one robot model; every value is assigned in the constructor, so each new
	/// instance carries the same fixed data in RbtDa.
	/// </summary>
	public class SELVATEC6600ID_185_255_Robot : RobotCalc.RobotCalc
	{
		public SELVATEC6600ID_185_255_Robot()
		{
			// This text identifies the model that these parameters describe, so it must change
			// together with the values below.
			this._rbInfo = "SELVATEC6600ID-185/2.55";
			//RobotConfig					
			this.RbtDa.L_tilthus = 0.29;
			//MotorTorqueData					
			this.RbtDa.T4_stat = 1232.70498;
			this.RbtDa.T5a_stat = 1232.70498;
			this.RbtDa.T6b_stat = 416.15;
			this.RbtDa.T6c_stat = 478.33;
			this.RbtDa.Acc5a = 8.0;						
			this.RbtDa.Acc6b = 8.0;
			this.RbtDa.Acc6c = 11.0;
			this.RbtDa.phi5 = 45.0;	// ring
			this.RbtDa.J0_xy = 15.0;	// lodrät
			this.RbtDa.J0_z = 15.0;	// vagrät
			this.RbtDa.T5a_acc = 1697.35;
			this.RbtDa.T6b_acc= 494.69;
			this.RbtDa.T6c_acc = 649.33;
			//ArmTorqueDam:	arm3
			this.RbtDa.phi3 =  15.0;			//[deg]
			this.RbtDa.L3 =  1.155;			//[m]
			this.RbtDa.T3_arm = 2150.65;			//[Nm]	armtorque 0% damping	
			this.RbtDa.T3_arm_limit = 0.0;			//[Nm]	armtorque limit > phi3
			this.RbtDa.T3_max = 5411.26;			//[Nm]	highest of all arm torque damping	
			//ArmTorqueDam:	arm2
			this.RbtDa.L_uarm = 1.075;			//[m]
			this.RbtDa.phi2a = 32.0;				//[deg]
			this.RbtDa.T2a_damp = -3422.15;		//[Nm]	arm2 torque 0% damping
			this.RbtDa.T2a_arm =  5121.94;		//[Nm]	armtorque 75% damping
			this.RbtDa.T2a_arm_limit = 0.0;		//[Nm]	armtorque 75/70 damping limit
			this.RbtDa.T2a_max= 5960.73;			//[Nm]	highest of all arm torque damping	
			//ArmTorqueDam:	arm2 ned
			this.RbtDa.phi2b = -65.0;				//[deg]
			this.RbtDa.T2b_damp = 6929.06;		//[Nm]	arm2 torque 0% damping
			this.RbtDa.T2b_arm = -3087.94;		//[Nm]	armtorque 75% damping
			this.RbtDa.T2b_arm_limit = 0.0;		//[Nm]	armtorque 75/70 damping limit
			this.RbtDa.T2b_max= 5391.31;			//[Nm]	
			// T2_max equals T2a_max, the larger of T2a_max and T2b_max.
			this.RbtDa.T2_max =  5960.73;			//[Nm]	highest of all arm torque damping	
			//Jmax and THW
			this.RbtDa.J5_max = 250.0;			
			this.RbtDa.J6_max = 185.0;
			this.RbtDa.THW_max = 205.0;
			this.RbtDa.THW_min = 0.1;
			//Wrist
			//0kg
			this.RbtDa.wrist_THW_max_0 = 0.0;
			//5kg
			this.RbtDa.wrist_THW_max_5 = 0.0;
			//20kg
			this.RbtDa.wrist_THW_max_20 = 0.0;
			//tilt
			this.RbtDa.wrist_phi_min = 0.01745;			
			this.RbtDa.wrist_Mmax_tilt = 246;		
			this.RbtDa.wrist_T6_tilt = 416.15;
			// The tilt torques repeat T5a_stat and T6b_stat, so a change to those static limits
			// has to be copied here.
			this.RbtDa.wrist_T5_tilt = 1232.70498;
			this.RbtDa.wrist_T3_tilt = 3260.61;
			this.RbtDa.wrist_T2a_tilt = 4260.93;
			this.RbtDa.wrist_T2b_tilt = 1550.20;
			this.RbtDa.wrist_Mcent_max = 1109.43;

			//Total added torque for springs on axis 5 and axis 6
			this.RbtDa.wrist_Tacc5_tilt = 1697.349379;
			this.RbtDa.wrist_Tacc6_tilt = 494.6873304;
			// The reach is written in millimetres and divided by 1000, so the stored value is in
			// metres: 2550 / 1000 = 2.55.
			this.RbtDa.wrist_reach = 2550.0/1000;	// [m]
			//acc limit
			this.RbtDa.wrist_hast_ax1 = 1.0*100;
			this.RbtDa.wrist_hast_procent = 1.0*1;
			//Check if brakes (quadratic) should be used
			this.RbtDa.wrist_Jlimit_5 = 275.0;
			this.RbtDa.wrist_Jlimit_6 = 250.0;
			// limit for maximum alpha5, alpha6
			this.RbtDa.wrist_acc5_tilt = 2.53;		/* [rad/s2]- direct data */
			this.RbtDa.wrist_acc6_tilt = 2.0;
			// These repeat phi2a and phi2b, so a change to either angle has to be made in both
			// places.
			this.RbtDa.wrist_phi2a = 32.0*1.0;
			this.RbtDa.wrist_phi2b = -65.0*1.0;
			// The length is written in millimetres and stored in metres: 1155 / 1000 = 1.155, the
			// same as L3.
			this.RbtDa.wrist_L3_2b = 1155.0/1000;
		}	
	}
}
