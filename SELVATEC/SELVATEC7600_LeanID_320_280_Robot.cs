/*
 * Describes one robot model to the RobotCalc.RobotCalc base type: the constructor stores a model
 * description in _rbInfo and assigns fixed numeric parameters on RbtDa. Nothing is calculated here
 * and no input is taken. Each assignment is a literal constant, so every instance gets identical
 * values, and any use of them happens outside this class.
 */
namespace SELVATEC
{
    public class SELVATEC7600_LeanID_320_280_Robot : RobotCalc.RobotCalc
    {
        public SELVATEC7600_LeanID_320_280_Robot()
        {
            this._rbInfo = "SELVATEC 7600-320/2.80 LeanID";
            // No assignment reads another, so the order of these lines has no effect on the
            // result.
            RbtDa.L_tilthus = 0.404;
            RbtDa.T5a_stat = 2758.870224;
            RbtDa.T6b_stat = 1126.093824;
            RbtDa.T6c_stat = 1280.87208;
            RbtDa.Acc5a = 8.0;
            RbtDa.Acc6b = 8.0;
            RbtDa.Acc6c = 11.0;
            RbtDa.phi5 = 45.0;
            RbtDa.J0_xy = 35.0;
            RbtDa.J0_z = 35.0;
            RbtDa.T5a_acc = 4312.14578812405;
            RbtDa.T6b_acc = 1423.02741952269;
            RbtDa.T6c_acc = 1907.58184960052;
            RbtDa.phi3 = 10.0;
            RbtDa.L3 = 1.31481087474899;
            RbtDa.T3_arm = 2991.50729899714;
            RbtDa.T3_arm_limit = 0.0;
            RbtDa.T3_max = 9798.41093596236;
            RbtDa.L_uarm = 1.075;
            RbtDa.phi2a = 33.0;
            RbtDa.T2a_damp = -5492.1;
            RbtDa.T2a_arm = 7264.57544380927;
            RbtDa.T2a_arm_limit = 0.0;
            RbtDa.T2a_max = 10512.097148358;
            RbtDa.phi2b = -60.0;
            RbtDa.T2b_damp = 9916.3;
            RbtDa.T2b_arm = -4030.85055371936;
            RbtDa.T2b_arm_limit = 0.0;
            RbtDa.T2b_max = 9762.72734008488;
            // T2_max is the same literal as T2a_max (10512.10), which is the larger of T2a_max and
            // T2b_max (9762.73).
            RbtDa.T2_max = 10512.097148358;
            RbtDa.J5_max = 500.0;
            RbtDa.J6_max = 315.0;
            RbtDa.THW_max = 340.0;
            RbtDa.THW_min = 50.0;
            RbtDa.wrist_THW_max_0 = 0.0;
            RbtDa.wrist_THW_max_5 = 0.0;
            RbtDa.wrist_THW_max_20 = 0.0;
            RbtDa.wrist_phi_min = 0.0174532925199433;
            RbtDa.wrist_Mmax_tilt = 405.0;
            // wrist_T6_tilt repeats T6b_stat exactly, but wrist_T5_tilt (2207.10) differs from
            // T5a_stat (2758.87).
            RbtDa.wrist_T6_tilt = 1126.093824;
            RbtDa.wrist_T5_tilt = 2207.0961792;
            RbtDa.wrist_T3_tilt = 6138.90845625408;
            RbtDa.wrist_T2a_tilt = 8663.6840299559;
            RbtDa.wrist_T2b_tilt = 3877.27789380424;
            RbtDa.wrist_Mcent_max = 1324.25770752;
            // wrist_Tacc5_tilt and wrist_Tacc6_tilt repeat T5a_acc and T6b_acc digit for digit.
            RbtDa.wrist_Tacc5_tilt = 4312.14578812405;
            RbtDa.wrist_Tacc6_tilt = 1423.02741952269;
            RbtDa.wrist_reach = 2.8;
            RbtDa.wrist_hast_ax1 = 75.0;
            RbtDa.wrist_hast_procent = 1.0;
            RbtDa.wrist_Jlimit_5 = 550.0;
            RbtDa.wrist_Jlimit_6 = 500.0;
            RbtDa.wrist_acc5_tilt = 1.7;
            RbtDa.wrist_acc6_tilt = 2.0;
            // wrist_phi2a and wrist_phi2b repeat phi2a and phi2b, while wrist_L3_2b (1.306)
            // differs slightly from L3 (1.3148).
            RbtDa.wrist_phi2a = 33.0;
            RbtDa.wrist_phi2b = -60.0;
            RbtDa.wrist_L3_2b = 1.306;
            RbtDa.T4_stat = 2785.24101749942;
            RbtDa.Lof_oarm = 0.165;
        }
    }
}
