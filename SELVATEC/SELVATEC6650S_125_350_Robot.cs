namespace SELVATEC
{
    /// <summary>
    /// Fixed data for one robot model only; all calculation happens in the RobotCalc.RobotCalc
    /// base, which reads the RbtDa values set here.
    /// </summary>
    public class SELVATEC6650S_125_350_Robot : RobotCalc.RobotCalc
    {
        #region Constructor
        /// <summary>
        /// Every value is assigned in the constructor, so an instance is complete as soon as it is
        /// created and nothing is computed here.
        /// </summary>
        public SELVATEC6650S_125_350_Robot()
        {
            // This text is the model designation held in _rbInfo; it uses a slash where the class
            // name uses underscores.
            this._rbInfo = "SELVATEC6650S-125/3.5";

            // Values for using calculations               
            //Target to TCP
            this.RbtDa.L_tilthus = 0.2;
            //Axis 4
            this.RbtDa.T4_stat = 1037.26035;
            //Axis 5                    
            this.RbtDa.T5a_stat = 1037.26035;
            //Axis 6                    
            this.RbtDa.T6b_stat = 476.91;
            // Axis 6 keeps two static limits, b and c, each paired with its own acceleration and
            // inertia value below.
            this.RbtDa.T6c_stat = 526.36;
            //Acceleration (Calculator)
            this.RbtDa.Acc5a = 8.0;
            this.RbtDa.Acc6b = 8.0;
            this.RbtDa.Acc6c = 11.0;
            //Offset angle between axis 5 and the arm (Calculator)
            this.RbtDa.phi5 = 45.0;
            //Stored Energie Brakes [Nm]
            this.RbtDa.J0_xy = 15.0;
            // Both brake energy directions share one value for this model.
            this.RbtDa.J0_z = 15.0;
            //Inertia load
            this.RbtDa.T5a_acc = 1705.25;
            this.RbtDa.T6b_acc = 637.3;
            this.RbtDa.T6c_acc = 838.78;
            //Angle between drive plane and main axis of link arm   
            this.RbtDa.phi3 = 14.0;
            //Length link arm
            this.RbtDa.L3 = 1.593;
            //Static moment arm3
            this.RbtDa.T3_arm = 2125.38;
            //Static moment limit switchoff arm3
            this.RbtDa.T3_arm_limit = 0.0;
            //Max torque arm ax 3
            this.RbtDa.T3_max = 5041.44;
            //Length lower arm
            this.RbtDa.L_uarm = 1.28;
            //Angle between drive plane and main axis of lower arm
            this.RbtDa.phi2a = 28.0;
            //Damping arm2a
            this.RbtDa.T2a_damp = -3548.6;
            //Static moment arm2a
            this.RbtDa.T2a_arm = 5030.83;
            //Static moment limit switchoff arm2a
            this.RbtDa.T2a_arm_limit = 0.0;
            //Max torque arm2a
            this.RbtDa.T2a_max = 5391.93;
            //Angle between drive plane and main axis of lower arm
            this.RbtDa.phi2b = -40.0;
            //Static moment damping arm2b
            this.RbtDa.T2b_damp = 4948.5;
            //Static moment arm2b
            this.RbtDa.T2b_arm = -1919.3;
            //Static moment limit switchoff arm2b
            this.RbtDa.T2b_arm_limit = 0.0;                                
            //Max torque arm2
            this.RbtDa.T2b_max = 4742.12;      
            //Max torque ax2
            this.RbtDa.T2_max = 5391.93;
            //Max Axis torque
            this.RbtDa.J5_max = 250.0;
            // Axis 5 is allowed 250 and axis 6 185, in that order.
            this.RbtDa.J6_max = 185.0;
            //Angle limit
            this.RbtDa.THW_max = 150.0;
            // The permitted angle range runs from 30 up to 150.
            this.RbtDa.THW_min = 30.0;
            //Wrist load limitations
	        this.RbtDa.wrist_THW_max_0  = 0.0;
	        // The wrist_THW_max limits at 0, 5 and 20 are all zero for this model.
	        this.RbtDa.wrist_THW_max_5 = 0.0;
	        this.RbtDa.wrist_THW_max_20 = 0.0;
            this.RbtDa.wrist_phi_min = 0.01745;
            this.RbtDa.wrist_Mmax_tilt = 180.0;
	        this.RbtDa.wrist_T6_tilt = 476.91;
            this.RbtDa.wrist_T5_tilt = 1324.581467;
            this.RbtDa.wrist_T3_tilt = 3130.32;
            this.RbtDa.wrist_T2a_tilt = 4011.02;
	        this.RbtDa.wrist_T2b_tilt = 2021.24;
            this.RbtDa.wrist_Mcent_max = 1192.12;
            this.RbtDa.wrist_Tacc5_tilt = 1705.254987;    
	        this.RbtDa.wrist_Tacc6_tilt = 637.2984824;  
	        this.RbtDa.wrist_reach = 3.48;
	        this.RbtDa.wrist_hast_ax1 = 110;
            this.RbtDa.wrist_hast_procent = 1; 
            this.RbtDa.wrist_Jlimit_5 = 275;
	        this.RbtDa.wrist_Jlimit_6 = 250;
            this.RbtDa.wrist_acc5_tilt = 1.75;
	        this.RbtDa.wrist_acc6_tilt = 2.0;
	        // These repeat phi2a and phi2b above; changing one pair leaves the other unchanged.
	        this.RbtDa.wrist_phi2a = 28.0;
	        this.RbtDa.wrist_phi2b = -40.0;
	        this.RbtDa.wrist_L3_2b = 1.479;
        }
        #endregion
    }
}
