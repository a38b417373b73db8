/*
 * Configures one robot model for the inherited RobotCalc calculations. Its only constructor writes
 * fixed inertial, beam-stress, working-area and load-diagram constants into the inherited RbtDa
 * record and sets the _rbInfo label. Nothing is computed here: every value is a literal, so each
 * object built from this class starts with the same data.
 */
using System;



namespace SELVATEC {
    public class SELVATEC6700_200_260_Robot: RobotCalc.RobotCalc{
        // Default constructor:
        public SELVATEC6700_200_260_Robot()
        {
            _rbInfo = "SELVATEC 6700 -200/2.60";
            // Inertial data of the robot, joint 5, and joint 6 (robot tooling):
            // The robot model
            RbtDa.L_tilthus = 200.000E-3;
            RbtDa.T5a_stat = 981.122625;
            RbtDa.T6b_stat = 373.393125;
            RbtDa.T6c_stat = 429.1875;
            RbtDa.Acc5a = 8.000;
            RbtDa.Acc6b = 8.000;
            RbtDa.Acc6c = 11.000;
            RbtDa.phi5 = 45.000;
            RbtDa.J0_xy = 15.000;
            RbtDa.J0_z = 15.000;
            // These acceleration values are repeated below as wrist_Tacc5_tilt and
            // wrist_Tacc6_tilt. Each field is set separately, so changing one copy leaves the
            // other as it was.
            RbtDa.T5a_acc = 1271.01561131305;
            RbtDa.T6b_acc = 450.257560735936;
            RbtDa.T6c_acc = 588.793891650501;

            // Variable data for beam stress, joint 2 and joint 3:
            // Joint 3:
            RbtDa.phi3 = 17.000;
            RbtDa.L3 = 1151.05252463232E-3;
            RbtDa.T3_arm = 1035.86944672864;
            RbtDa.T3_arm_limit = 0.000;
            RbtDa.T3_max = 4520.22482164379;
            // Joint 2a:
            RbtDa.L_uarm = 1125.000E-3;
            RbtDa.phi2a = 30.000;
            RbtDa.T2a_damp = -3082.23329577122;
            RbtDa.T2a_arm = 3064.70459986217;
            RbtDa.T2a_arm_limit = 0.000;
            RbtDa.T2a_max = 4846.3579290061;
            // Joint 2b:
            RbtDa.phi2b = -65.000;
            RbtDa.T2b_damp = 6329.45387658198;
            RbtDa.T2b_arm = -2754.17325134364;
            RbtDa.T2b_arm_limit = 0.000;
            RbtDa.T2b_max = 4823.08776807786;
            // Joint 2:
            RbtDa.T2_max = 4846.3579290061;

            // Variable data to restrict the working area:
            RbtDa.J5_max = 195.000;
            RbtDa.J6_max = 145.000;
            RbtDa.THW_max = 240.000;
            RbtDa.THW_min = 40.000;

            // Variable data to calculate the load diagram:
            RbtDa.wrist_THW_max_0 = 0.000;
            RbtDa.wrist_THW_max_5 = 0.000;
            RbtDa.wrist_THW_max_20 = 0.000;
            // Unlike phi5, phi3 and the other angles set here, this one is converted from degrees,
            // so it stores about 0.01745 for 1 degree.
            RbtDa.wrist_phi_min = 1.000*(Math.PI/180);
            RbtDa.wrist_Mmax_tilt = 275.000;
            RbtDa.wrist_T6_tilt = 373.393125;
            RbtDa.wrist_T5_tilt = 981.122625;
            RbtDa.wrist_T3_tilt = 3484.35537491515;
            RbtDa.wrist_T2a_tilt = 4863.88662491515;
            RbtDa.wrist_T2b_tilt = 1247.80714283952;
            RbtDa.wrist_Mcent_max = 883.0103625;
            RbtDa.wrist_Tacc5_tilt = 1271.01561131305;
            RbtDa.wrist_Tacc6_tilt = 450.257560735936;
            RbtDa.wrist_reach = 2.600;
            RbtDa.wrist_hast_ax1 = 110.000;
            RbtDa.wrist_hast_procent = 0.900;
            RbtDa.wrist_Jlimit_5 = 215.000;
            RbtDa.wrist_Jlimit_6 = 195.000;
            RbtDa.wrist_acc5_tilt = 2.420;
            RbtDa.wrist_acc6_tilt = 2.000;
            // These repeat phi2a and phi2b as separate fields.
            RbtDa.wrist_phi2a = 30.000;
            RbtDa.wrist_phi2b = -65.000;
            RbtDa.wrist_L3_2b = 1155.58359111935E-3;

            // Softvariables
            RbtDa.T4_stat = 981.122625;
            RbtDa.Lof_oarm = 200.000E-3;
        }
    }
}
