namespace SELVATEC
{
    public class SELVATEC7600_500_255_Robot:RobotCalc.RobotCalc
    {
        public SELVATEC7600_500_255_Robot()
            : base()
        {
            // Set after base() so this model's data replaces any defaults the base constructor
            // sets.
            this._rbInfo = "SELVATEC7600-500/2.55";
            /*Mechanical data*/
            RbtDa.L_tilthus = 0.25;             //type (dimension)

            /*Payload Wrist Data*/
            RbtDa.T4_stat = 4*747.522;              //Nm (Mmax/4)
            RbtDa.T5a_stat = 4 * 747.522;           //Nm
            RbtDa.T6b_stat = 1177.2;                //Nm
            RbtDa.T6c_stat = 1353.78;               //Nm
            RbtDa.Acc5a = 6;                        //m/s
            RbtDa.Acc6b = 6;                        //m/s
            RbtDa.Acc6c = 8;                        //m/s
            RbtDa.phi5 = 45;                  //degrees
            RbtDa.J0_xy = 35;                       //kg*m²
            RbtDa.J0_z = 35;                        //kg*m²
            RbtDa.T5a_acc = 3717.86;                //Nm
            RbtDa.T6b_acc = 1258.41;                //Nm
            RbtDa.T6c_acc = 1618.15;                //Nm

            /*Payload Arm Data*/
            RbtDa.phi3 = 13;                        //degrees
            RbtDa.L3 = 1.066;                       //m
            RbtDa.T3_arm = 2081.41;                 //Nm
            RbtDa.T3_arm_limit = 235.3;             //Nm
            RbtDa.T3_max = 10537.75;                //Nm
            RbtDa.L_uarm = 1.075;
            RbtDa.phi2a = 44;                       //degrees
            RbtDa.T2a_damp = -7364;
            RbtDa.T2a_arm = 7281.78;
            RbtDa.T2a_arm_limit = 601.6;
            RbtDa.T2a_max = 12403.26;
            RbtDa.phi2b = -60;
            RbtDa.T2b_damp = 9916.3;
            RbtDa.T2b_arm = -4609.38;
            RbtDa.T2b_arm_limit = 0;
            RbtDa.T2b_max = 8912.21;
            // Equals T2a_max (12403.26), the larger of the T2a and T2b maxima.
            RbtDa.T2_max = 12403.26;
            RbtDa.J5_max = 500;
            RbtDa.J6_max = 315;
            RbtDa.THW_max = 540;
            RbtDa.THW_min = 50;
            // set wrist_THW value theoretic = 0 (robot cannot move then)
            RbtDa.wrist_THW_max_0 = 0;
            RbtDa.wrist_THW_max_5 = 0;
            RbtDa.wrist_THW_max_20 = 0;
            // In radians: 0.01745 is about pi/180, so 1 degree. The phi fields above are in
            // degrees.
            RbtDa.wrist_phi_min = 0.01745;


            //Parametres for condition for Wrist with max torque(normal inteligent arm)
            RbtDa.wrist_Mmax_tilt = 630;
            // Copies T6b_stat's value at this point in the constructor, so T6b_stat must be set
            // before this line.
            RbtDa.wrist_T6_tilt = RbtDa.T6b_stat;   //1177.2
            // Equals 4 * 747.522 = 2990.088, the same value as T4_stat and T5a_stat, written out
            // as a literal, so it must be updated by hand if those change.
            RbtDa.wrist_T5_tilt = 2990.088;
            RbtDa.wrist_T3_tilt = 8456.34;
            RbtDa.wrist_T2a_tilt = 12485.47;
            RbtDa.wrist_T2b_tilt = 3605.29;
            RbtDa.wrist_Mcent_max = 1794.05;            //self calulated
            // The same torque as T5a_acc, given to more decimals (3717.857101 rounds to 3717.86).
            // Keep the two consistent.
            RbtDa.wrist_Tacc5_tilt = 3717.857101;
            // Unrounded form of T6b_acc (1258.406103 rounds to 1258.41).
            RbtDa.wrist_Tacc6_tilt = 1258.406103;

            // Parametres for condition for wrist max torque(12/2.55)
            RbtDa.wrist_reach = 2.55;
            RbtDa.wrist_hast_ax1 = 75;
            RbtDa.wrist_hast_procent = 1;
            RbtDa.wrist_Jlimit_5 = 550;
            RbtDa.wrist_Jlimit_6 = 500;
            RbtDa.wrist_acc5_tilt = 1.7;
            RbtDa.wrist_acc6_tilt = 2.0;


            // Parametres for condition for wrist max torque(normalno)
            RbtDa.wrist_phi2a = 44;
            RbtDa.wrist_phi2b = -60;
            RbtDa.wrist_L3_2b = 1.056;
        }
    }
}
